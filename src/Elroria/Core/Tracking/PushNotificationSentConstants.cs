/*
 * Holds tracking event id 68 as a compile-time constant.
 */
namespace Elroria.Core.Tracking
{
	public static class PushNotificationSentConstants
	{
		public const int EVENT_ID = 68;
	}

}
