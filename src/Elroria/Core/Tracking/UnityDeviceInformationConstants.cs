/*
 * Tracking event id and mapping version for device information events.
 */
using Elroria.Core;
using Elroria.Core.Tracking;
namespace Elroria.Core.Tracking
{
	public static class UnityDeviceInformationConstants
	{
		public const int EVENT_ID = 133;
		public const int MAPPING_VERSION = 1;
	}
}
