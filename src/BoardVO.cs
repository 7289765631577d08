using System.Collections.Generic;

/// <summary>
/// A board: its tiles and the pieces standing on them, built from the level's board balancing.
/// </summary>
public class BoardVO
{
	public BalancingBoardVO BalancingVo { get; set; }
	public List<BoardTileVO> TileList { get; set; }
	public List<BoardPieceVO> PieceList { get; set; }

	public BoardTileVO GetTileAt(int column, int row)
	{
		return TileList.Find(tile => tile.Column == column && tile.Row == row);
	}

	public BoardPieceVO GetPieceAtTile(int column, int row)
	{
		return PieceList.Find(piece => piece.Column == column && piece.Row == row);
	}
}
