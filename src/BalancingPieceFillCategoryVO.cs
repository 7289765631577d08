using System.Collections.Generic;

/// <summary>
/// A category standing for one of several pieces; the board's seed index picks which.
/// </summary>
public class BalancingPieceFillCategoryVO
{
	public int Id { get; set; }
	public List<int> PieceIdList { get; set; }

	public int GetPieceIdBySeedIndex(int seedIndex)
	{
		return PieceIdList[seedIndex % PieceIdList.Count];
	}
}
