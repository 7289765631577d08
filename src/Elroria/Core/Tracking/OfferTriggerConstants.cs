/*
 * Tracking event id and mapping version for offer trigger events.
 */
using Elroria.Core.Tracking;

namespace Elroria.Core.Tracking
{
	public static class OfferTriggerConstants
	{
		public const int EVENT_ID = 124;
		public const int MAPPING_VERSION = 1;
	}
}
