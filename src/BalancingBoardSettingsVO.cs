using System.Collections.Generic;

/// <summary>
/// A level's board settings: the moves, the fill and the level's own piece stacks. Lookups return null for an
/// unknown id.
/// </summary>
public class BalancingBoardSettingsVO
{
	public int Moves { get; set; }
	public BalancingBoardFillSettingsVO FillSettings { get; set; }
	public List<BalancingPieceStackVO> PieceStacks { get; set; }
	public BalancingBoardGoalSettingsVO GoalSettings { get; set; }

	public BalancingPieceStackVO GetStackConfigurationById(int id)
	{
		return PieceStacks.Find(stack => stack.Id == id);
	}
}
