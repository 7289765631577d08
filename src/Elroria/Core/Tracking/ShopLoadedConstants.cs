/*
 * Holds tracking event id 66 as a compile-time constant.
 */
namespace Elroria.Core.Tracking
{
	public static class ShopLoadedConstants
	{
		public const int EVENT_ID = 66;
	}

}
