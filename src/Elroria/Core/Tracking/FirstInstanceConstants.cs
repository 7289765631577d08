/*
 * Holds tracking event id 4 as a compile-time constant.
 */
namespace Elroria.Core.Tracking
{
	public static class FirstInstanceConstants
	{
		public const int EVENT_ID = 4;
	}

}
