/*
 * Holds tracking event id 97 as a compile-time constant.
 */
namespace Elroria.Core.Tracking
{
	public static class InvitationConstants
	{
		public const int EVENT_ID = 97;
	}

}
