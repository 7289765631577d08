using System.Collections.Generic;

/// <summary>
/// A collection goal: done when each of its parts is.
/// </summary>
public class BalancingCollectGoalVO : BalancingBoardGoalVO
{
	public List<BalancingCollectGoalObjectiveVO> Parts { get; set; }
}
