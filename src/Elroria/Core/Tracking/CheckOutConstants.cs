/*
 * Holds tracking event id 79 as a compile-time constant.
 */
namespace Elroria.Core.Tracking
{
	public static class CheckOutConstants
	{
		public const int EVENT_ID = 79;
	}

}
