/*
 * Holds tracking event id 70 as a compile-time constant.
 */
namespace Elroria.Core.Tracking
{
	public static class MobileDeviceInformationConstants
	{
		public const int EVENT_ID = 70;
	}

}
