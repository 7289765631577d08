/// <summary>
/// Draws the lockers of spawned pieces from the board's fill (a drawn locker counts at once), afresh at each spawn
/// session.
/// </summary>
public class PieceAttachedLockerRefillCalculator : IPieceAttachedLockerRefillCalculator
{
	[Inject]
	public IBoardPieceAttachedLockerFillCalculator BoardPieceAttachedLockerFillCalculator { get; set; }

	public void StartSpawnSession(int movesMade, BoardVO boardVo)
	{
		BoardPieceAttachedLockerFillCalculator.Init(boardVo, boardVo.BalancingVo.BoardSettings.FillSettings);
	}

	public int GetNextPieceAttachedLockerId(int column, int row)
	{
		return BoardPieceAttachedLockerFillCalculator.GetNextPieceAttachedLockerId(column, row);
	}

	public void UsePieceAttachedLockerId(int pieceAttachedLockerId, int column, int row)
	{
		BoardPieceAttachedLockerFillCalculator.UsePieceAttachedLockerId(pieceAttachedLockerId, column, row);
	}

	/// <summary>
	/// Each draw reads the fill's weights: nothing to recalculate.
	/// </summary>
	public void RecalculateProbabilities()
	{
	}
}
