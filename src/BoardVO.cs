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

	public BoardProcessingStateVO ProcessingStateVo { get; } = new BoardProcessingStateVO();

	private BoardGravityFieldVO _gravityField;

	/// <summary>
	/// Made from the tiles when first asked for.
	/// </summary>
	public BoardGravityFieldVO GravityField
	{
		get { return _gravityField ?? (_gravityField = new BoardGravityFieldVO(this)); }
	}

	/// <summary>
	/// The whole board: it does not scroll.
	/// </summary>
	public BoardAreaVO ScrollRectangle
	{
		get { return new BoardAreaVO { Right = BalancingVo.Width, Bottom = BalancingVo.Height }; }
	}

	public bool HasPiece(BoardPieceVO piece)
	{
		return PieceList.Contains(piece);
	}

	public void AddPiece(BoardPieceVO piece)
	{
		PieceList.Add(piece);
	}

	public void RemovePiece(BoardPieceVO piece)
	{
		PieceList.Remove(piece);
	}

	public List<BoardPieceVO> GetVisiblePieces()
	{
		return PieceList.FindAll(piece => ScrollRectangle.Contains(piece.Column, piece.Row));
	}

	/// <summary>
	/// The pieces by column and row.
	/// </summary>
	public BoardPieceVO[,] GetPieceGrid()
	{
		var grid = new BoardPieceVO[BalancingVo.Width, BalancingVo.Height];
		foreach (BoardPieceVO piece in PieceList)
		{
			grid[piece.Column, piece.Row] = piece;
		}
		return grid;
	}
}
