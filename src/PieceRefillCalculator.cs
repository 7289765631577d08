/// <summary>
/// Draws the refill's pieces from the board's fill, counted afresh at each spawn session against the pieces on the
/// board.
/// </summary>
public class PieceRefillCalculator : IPieceRefillCalculator
{
	[Inject]
	public IBoardPieceFillCalculator BoardPieceFillCalculator { get; set; }

	public void StartSpawnSession(int movesMade, BoardVO boardVo)
	{
		BoardPieceFillCalculator.Init(boardVo, boardVo.BalancingVo.BoardSettings.FillSettings);
	}

	public int GetNextPieceId(int column, int row, int step)
	{
		return BoardPieceFillCalculator.GetNextPieceId(column, row);
	}

	public void UsePieceId(int pieceId, int column, int row)
	{
		BoardPieceFillCalculator.UsePieceId(pieceId, column, row);
	}

	/// <summary>
	/// Each draw reads the fill's weights: nothing to recalculate.
	/// </summary>
	public void RecalculateProbabilities()
	{
	}
}
