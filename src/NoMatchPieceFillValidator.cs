/// <summary>
/// Forbids a drawn piece that would stand in a row or column of three or more pieces of its color, counting the
/// pieces of the board and those placed in the fill so far. Pieces without a color never match.
/// </summary>
public class NoMatchPieceFillValidator : IBoardPieceFillValidator
{
	[Inject]
	public BoardBalancingModel BoardBalancingModel { get; set; }

	[Inject]
	public BoardPieceFillCalculator BoardPieceFillCalculator { get; set; }

	public bool IsPieceFillValid(int column, int row, int pieceBalancingId, BoardVO boardVo)
	{
		BalancingPieceVO piece = BoardBalancingModel.GetBalancingPieceById(pieceBalancingId);
		if (piece == null || piece.Color == PieceColorEnum.None)
		{
			return true;
		}
		return Run(column, row, 1, 0, piece.Color) + Run(column, row, -1, 0, piece.Color) < 2
			&& Run(column, row, 0, 1, piece.Color) + Run(column, row, 0, -1, piece.Color) < 2;
	}

	/// <summary>
	/// How many pieces of the color stand next to the position one after the other in the direction.
	/// </summary>
	private int Run(int column, int row, int columnStep, int rowStep, PieceColorEnum color)
	{
		int count = 0;
		while (true)
		{
			column += columnStep;
			row += rowStep;
			BalancingPieceVO piece = BoardBalancingModel.GetBalancingPieceById(BoardPieceFillCalculator.GetPieceIdAt(column, row));
			if (piece == null || piece.Color != color)
			{
				return count;
			}
			count++;
		}
	}
}
