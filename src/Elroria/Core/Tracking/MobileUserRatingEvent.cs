/*
 * Tracking event id 71, plus rating choices numbered from one: rate now, not now, never.
 */
namespace Elroria.Core.Tracking
{
	public static class MobileUserRatingConstants
	{
		public const int EVENT_ID = 71;
	}

	public enum RatingType
	{
		RATE_NOW = 1,
		NOT_NOW = 2,
		NEVER = 3
	}
}
