using System.Collections.Generic;

/// <summary>
/// Counts the removed pieces for the level's collection goals and tells when the goals are met: a goal is
/// completed when each of its objectives is done, the level's goals when all are.
/// </summary>
public class GoalCalculator : IGoalCalculator
{
	[Inject]
	public BoardGoalDataModel BoardGoalDataModel { get; set; }

	[Inject]
	public BoardCollectionModel BoardCollectionModel { get; set; }

	[Inject]
	public BoardGoalCollectionHelper BoardGoalCollectionHelper { get; set; }

	[Inject]
	public BoardCollectionHelper BoardCollectionHelper { get; set; }

	[Inject]
	public IBoardOperationFactory BoardOperationFactory { get; set; }

	/// <summary>
	/// Counts the piece; when it serves an objective of the active goal, it is collected and the objective's
	/// count updated.
	/// </summary>
	public List<BoardOperationVO> OnPieceRemoved(int step, BoardPieceVO piece,
		PieceRemoveContextEnum pieceRemoveContext)
	{
		var operationList = new List<BoardOperationVO>();
		BalancingCollectGoalObjectiveVO objective = BoardGoalDataModel.ActiveOrPendingGoal is CollectBoardGoalVO
			? BoardGoalCollectionHelper.GetPieceObjective(piece, pieceRemoveContext) : null;
		BoardCollectionModel.OnPieceRemoved(piece, pieceRemoveContext);
		if (objective != null)
		{
			operationList.Add(BoardOperationFactory.ProduceCollectPieceBoardOperation(step, piece, objective, 0));
			operationList.Add(BoardOperationFactory.ProduceCollectPieceCountUpdateOperation(step, objective,
				BoardGoalCollectionHelper.IsObjectiveDone(objective),
				BoardCollectionHelper.GetCurrentValueForCollectObjective(objective), 0));
		}
		return operationList;
	}

	public bool CheckGoalAchievement(bool autoCompleteGoalMode)
	{
		foreach (AbstractBoardGoalVO goal in BoardGoalDataModel.GetLevelGoals())
		{
			var collectGoal = goal as CollectBoardGoalVO;
			if (!goal.Completed && collectGoal != null && BoardGoalDataModel.ActiveOrPendingGoal == goal
				&& collectGoal.CollectBalancingVO.Parts.TrueForAll(BoardGoalCollectionHelper.IsObjectiveDone))
			{
				goal.Completed = true;
			}
		}
		return BoardGoalDataModel.AllGoalsCompleted;
	}
}
