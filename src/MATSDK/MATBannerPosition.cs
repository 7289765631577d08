/*
 * Screen positions for a banner; BOTTOM_CENTER is the zero default.
 */
namespace MATSDK
{
	public enum MATBannerPosition
	{
		BOTTOM_CENTER,
		TOP_CENTER
	}
}
