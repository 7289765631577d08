using System.Collections.Generic;

/// <summary>
/// How a level's board is filled: the pieces drawn for tiles without a predefined piece, and the flags and
/// attached lockers given to pieces (their weights are out of 100 a piece).
/// </summary>
public class BalancingBoardFillSettingsVO
{
	public List<IBalancingFillSettingsVO> PieceFillList { get; set; }
	public List<IBalancingFillSettingsVO> FlagFillList { get; set; }
	public List<IBalancingFillSettingsVO> PieceAttachedLockerFillList { get; set; }
}
