/*
 * Holds tracking event id 62 as a compile-time constant.
 */
namespace Elroria.Core.Tracking
{
	public static class FirstLoaderConstants
	{
		public const int EVENT_ID = 62;
	}

}
