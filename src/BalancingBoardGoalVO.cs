/// <summary>
/// A goal of a level, of its type (collectPieces, …).
/// </summary>
public class BalancingBoardGoalVO
{
	public string GoalType { get; set; }
}
