/// <summary>
/// Board rules shared by the board's factories and calculators. BoardMetrics is the board in play's.
/// </summary>
public static class BoardHelper
{
	public static BoardMetrics BoardMetrics { get; set; }

	/// <summary>
	/// Holes and the sentinel types hold no piece.
	/// </summary>
	public static bool CanTileContainPiece(BoardTileVO tileVo)
	{
		return tileVo.TileType > TileTypeEnum.Hole;
	}
}
