/*
 * Tracking event id and mapping version for the PspLoaded event.
 */
using Elroria.Core.Tracking;

namespace Elroria.Core.Tracking
{
	public static class PspLoadedConstants
	{
		public const int EVENT_ID = 74;
		public const int MAPPING_VERSION = 1;
	}
}
