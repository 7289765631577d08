/// <summary>
/// What a piece is, for the board's rules.
/// </summary>
public static class BoardPieceHelper
{
	public static bool IsBlockerPiece(BoardPieceVO piece)
	{
		return piece.BalancingPieceVo.IsBlockerPiece();
	}

	/// <summary>
	/// A blocker with no other layer left under it in its stack.
	/// </summary>
	public static bool IsFinalStateBlocker(BoardPieceVO piece)
	{
		return IsBlockerPiece(piece) && (piece.PieceStackState == null || piece.PieceStackState.PieceIdList.Count <= 1);
	}

	/// <summary>
	/// A piece that matches others of its colour.
	/// </summary>
	public static bool IsMatchable(BoardPieceVO piece)
	{
		return piece.BalancingPieceVo.Color != PieceColorEnum.None && !IsBlockerPiece(piece)
			&& !piece.BalancingPieceVo.IsObjectivePiece();
	}
}
