/*
 * Holds tracking event id 8 as a compile-time constant.
 */
namespace Elroria.Core.Tracking
{
	public static class ImpressionConstants
	{
		public const int EVENT_ID = 8;
	}

}
