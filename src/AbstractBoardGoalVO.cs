/// <summary>
/// A goal of the level in play, and whether it is completed.
/// </summary>
public abstract class AbstractBoardGoalVO
{
	public BalancingBoardGoalVO BalancingVo { get; set; }
	public bool Completed { get; set; }
}
