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

	private static int _nameCounter;

	/// <summary>
	/// The prefix with a number no name had before.
	/// </summary>
	public static string GetUniqueName(string prefix)
	{
		return prefix + System.Threading.Interlocked.Increment(ref _nameCounter);
	}

	/// <summary>
	/// A key of its own for each position of the board.
	/// </summary>
	public static int GetNumericKeyFromPosition(int column, int row)
	{
		return row * 1000 + column;
	}

	/// <summary>
	/// When set, every switch counts as valid, with no match or combo.
	/// </summary>
	public static bool IllegalMovementsEnabled { get; set; }

	/// <summary>
	/// The last hurray is due: the goals are met with moves left, and it has not been applied yet.
	/// </summary>
	public static bool isLastHurrayConditionsSatisfied(BoardDataModel boardDataModel, BoardGoalDataModel boardGoalDataModel, BoardCreatureModel boardCreatureModel)
	{
		return boardGoalDataModel.AllGoalsCompleted && boardDataModel.MovesMade < boardDataModel.MovesMax && !boardDataModel.BoardVo.ProcessingStateVo.LastHurrayApplied;
	}
}
