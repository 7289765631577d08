/*
 * Tracking event id 95, plus shop kinds where the lowercase unknown is zero.
 */
namespace Elroria.Core.Tracking
{
	public static class ShopClickConstants
	{
		public const int EVENT_ID = 95;
	}

	public enum ShopType
	{
		unknown = 0,
		Shop1 = 1,
		Shop2 = 2,
		Amazon = 3,
		Wildtangent = 4,
		Thresixty = 5,
		Facebook = 6
	}
}
