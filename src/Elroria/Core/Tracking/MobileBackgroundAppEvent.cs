/*
 * Tracking event id 84, plus actions for moving to background (0) and restoring focus (1).
 */
namespace Elroria.Core.Tracking
{
	public static class MobileBackgroundAppConstants
	{
		public const int EVENT_ID = 84;
	}

	public enum MobileBackgroundAction
	{
		MOVED_TO_BACKGROUND = 0,
		RESTORED_FOCUS = 1
	}
}
