/*
 * Holds tracking event id 67 as a compile-time constant.
 */
namespace Elroria.Core.Tracking
{
	public static class GamePaymentshopClickConstants
	{
		public const int EVENT_ID = 67;
	}

}
