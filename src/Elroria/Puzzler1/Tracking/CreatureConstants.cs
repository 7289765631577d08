
/*
 * Tracking event id for creature events, set to 118.
 */
namespace Elroria.Puzzler1.Tracking
{
	public static class CreatureConstants
	{
		public const int EVENT_ID = 118;
	}
}
