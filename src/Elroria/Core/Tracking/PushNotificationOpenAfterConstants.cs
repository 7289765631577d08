/*
 * Holds tracking event id 69 as a compile-time constant.
 */
namespace Elroria.Core.Tracking
{
	public static class PushNotificationOpenAfterConstants
	{
		public const int EVENT_ID = 69;
	}

}
