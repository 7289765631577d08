/*
 * Board finish kinds numbered from zero: success, fail, cancel, reload.
 */
namespace Elroria.Tracking.Game
{
	public enum EventBoardStateFinish_FinishType
	{
		success = 0,
		fail = 1,
		cancel = 2,
		reload = 3
	}
}
