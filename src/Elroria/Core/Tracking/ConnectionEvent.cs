/*
 * Tracking event id 2, plus connection types from LAN at 1 to MOBILE3G at 3.
 */
namespace Elroria.Core.Tracking
{
	public static class ConnectionConstants
	{
		public const int EVENT_ID = 2;
	}

	public enum ConnectionType
	{
		LAN = 1,
		WIFI = 2,
		MOBILE3G = 3,
	}
}
