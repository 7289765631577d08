using System.Collections.Generic;

/// <summary>
/// The goals of the level in play, met one after the other: the active or pending goal is the first not yet
/// completed (the last one once all are).
/// </summary>
public class BoardGoalDataModel
{
	private readonly List<AbstractBoardGoalVO> _levelGoals = new List<AbstractBoardGoalVO>();

	public List<AbstractBoardGoalVO> GetLevelGoals()
	{
		return _levelGoals;
	}

	public AbstractBoardGoalVO ActiveOrPendingGoal
	{
		get { return _levelGoals.Find(goal => !goal.Completed) ?? (_levelGoals.Count > 0
			? _levelGoals[_levelGoals.Count - 1] : null); }
	}

	public bool AllGoalsCompleted
	{
		get { return _levelGoals.Count > 0 && _levelGoals.TrueForAll(goal => goal.Completed); }
	}
}
