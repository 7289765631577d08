/// <summary>
/// A collection goal of the level in play.
/// </summary>
public class CollectBoardGoalVO : AbstractBoardGoalVO
{
	public BalancingCollectGoalVO CollectBalancingVO
	{
		get { return (BalancingCollectGoalVO) BalancingVo; }
	}

	/// <summary>
	/// The count of an objective, from the level's count for its target.
	/// </summary>
	public int GetCurrentCount(BalancingCollectGoalObjectiveVO objective, int current)
	{
		return current;
	}
}
