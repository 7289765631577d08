/*
 * Holds tracking event id 94 as a compile-time constant.
 */
namespace Elroria.Core.Tracking
{
	public static class InGamePerformanceConstants
	{
		public const int EVENT_ID = 94;
	}

}
