
/*
 * Tracking event id for login bonus events, set to 981.
 */
namespace Elroria.Puzzler1.Tracking
{
	public static class LoginBonusConstants
	{
		public const int EVENT_ID = 981;
	}
}
