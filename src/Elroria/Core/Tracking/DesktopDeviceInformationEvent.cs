/*
 * Tracking event id 86, plus performance categories from LOW at 0 to HIGH at 2.
 */
namespace Elroria.Core.Tracking
{
	public static class DesktopDeviceInformationConstants
	{
		public const int EVENT_ID = 86;
	}

	public enum DevicePerformanceCategory
	{
		LOW = 0,
		MEDIUM = 1,
		HIGH = 2
	}
}
