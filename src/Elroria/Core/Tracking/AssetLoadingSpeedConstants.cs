/*
 * Holds tracking event id 92 as a compile-time constant.
 */
namespace Elroria.Core.Tracking
{
	public static class AssetLoadingSpeedConstants
	{
		public const int EVENT_ID = 92;
	}

}
