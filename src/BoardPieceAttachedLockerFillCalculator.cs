using System.Collections.Generic;

/// <summary>
/// Draws the attached locker of each piece from the fill settings' locker entries, whose weights are out of 100 a
/// piece; -1 is none.
/// </summary>
public class BoardPieceAttachedLockerFillCalculator : IBoardPieceAttachedLockerFillCalculator
{
	private List<IBalancingFillSettingsVO> _fillList;
	private Dictionary<int, int> _amounts;

	public void Init(BoardVO boardVo, BalancingBoardFillSettingsVO boardFillSettings)
	{
		_fillList = boardFillSettings.PieceAttachedLockerFillList;
		_amounts = new Dictionary<int, int>();
	}

	public int GetNextPieceAttachedLockerId(int column, int row)
	{
		int lockerId = BoardPieceFillCalculator.Draw(_fillList, _amounts, 100, -1);
		UsePieceAttachedLockerId(lockerId, column, row);
		return lockerId;
	}

	public void UsePieceAttachedLockerId(int pieceAttachedLockerId, int column, int row)
	{
		if (pieceAttachedLockerId >= 0)
		{
			BoardPieceFillCalculator.Count(_amounts, pieceAttachedLockerId);
		}
	}
}
