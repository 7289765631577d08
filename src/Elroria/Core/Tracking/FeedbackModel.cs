
/*
 * Event id for feedback tracking, and feedback sources numbered from 1.
 */
namespace Elroria.Core.Tracking
{
	public static class FeedbackConstants
	{
		public const int EVENT_ID = 123;
	}

	public enum FeedbackSource : int
	{
		LOH_INGAME = 1,
		INGAME_FEEDBACK = 2
	}
}
