/*
 * Holds the tracking event id and mapping version for client funnel events.
 */
using Elroria.Core.Tracking;

namespace Elroria.Core.Tracking
{
	public static class ClientFunnelConstants
	{
		public const int EVENT_ID = 142;
		public const int MAPPING_VERSION = 1;
	}
}
