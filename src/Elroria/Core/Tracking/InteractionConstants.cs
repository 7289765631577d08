/*
 * Holds tracking event id 100 as a compile-time constant.
 */
namespace Elroria.Core.Tracking
{
	public static class InteractionConstants
	{
		public const int EVENT_ID = 100;
	}

}
