using System.Collections.Generic;

/// <summary>
/// A level's goals.
/// </summary>
public class BalancingBoardGoalSettingsVO
{
	public List<BalancingBoardGoalVO> Goals { get; set; }
}
