using System.Collections.Generic;

/// <summary>
/// Draws the flag of each piece from the fill settings' flag entries, whose weights are out of 100 a piece.
/// </summary>
public class BoardFlagFillCalculator : IBoardFlagFillCalculator
{
	private List<IBalancingFillSettingsVO> _fillList;
	private Dictionary<int, int> _amounts;

	public void Init(BoardVO boardVO, BalancingBoardFillSettingsVO boardFillSettings)
	{
		_fillList = boardFillSettings.FlagFillList;
		_amounts = new Dictionary<int, int>();
		foreach (BoardPieceVO piece in boardVO.PieceList)
		{
			if (piece.Flag != PieceFlagEnum.None)
			{
				BoardPieceFillCalculator.Count(_amounts, (int) piece.Flag);
			}
		}
	}

	public PieceFlagEnum GetNextFlag(int col, int row)
	{
		return (PieceFlagEnum) BoardPieceFillCalculator.Draw(_fillList, _amounts, 100, (int) PieceFlagEnum.None);
	}

	public void UseFlag(PieceFlagEnum flag, int col, int row)
	{
		if (flag != PieceFlagEnum.None)
		{
			BoardPieceFillCalculator.Count(_amounts, (int) flag);
		}
	}
}
