
/*
 * Shares event id 120 and lists the ways a board can finish, numbered 0 to 3.
 */
namespace Elroria.Puzzler1.Tracking
{
	public static class BoardStateFinishConstants
	{
		public const int EVENT_ID = 120;
	}

	public enum BoardStateFinish_FinishType : int
	{
		success = 0,
		fail = 1,
		cancel = 2,
		reload = 3
	}
}
