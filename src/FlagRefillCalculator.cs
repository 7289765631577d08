/// <summary>
/// Draws the flags of spawned pieces from the board's fill, counted afresh at each spawn session.
/// </summary>
public class FlagRefillCalculator : IFlagRefillCalculator
{
	[Inject]
	public IBoardFlagFillCalculator BoardFlagFillCalculator { get; set; }

	public void StartSpawnSession(int movesMade, BoardVO boardVo)
	{
		BoardFlagFillCalculator.Init(boardVo, boardVo.BalancingVo.BoardSettings.FillSettings);
	}

	public PieceFlagEnum GetNextFlag(int column, int row)
	{
		return BoardFlagFillCalculator.GetNextFlag(column, row);
	}

	public void UseFlag(PieceFlagEnum pieceFlag, int column, int row)
	{
		BoardFlagFillCalculator.UseFlag(pieceFlag, column, row);
	}

	/// <summary>
	/// Each draw reads the fill's weights: nothing to recalculate.
	/// </summary>
	public void RecalculateProbabilities()
	{
	}
}
