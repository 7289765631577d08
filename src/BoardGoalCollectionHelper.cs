using mergerPlay.Scripts.Balancing;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Maps pieces, hidden objects and revealed tile layers to the active collection goal's objectives,
/// and decides when an objective is done.
/// </summary>
public class BoardGoalCollectionHelper {

	public BoardGoalCollectionHelper()
	{
	}

	[Inject]
	public BoardGoalDataModel GoalDataModel { get; set; }

	[Inject]
	public BoardCollectionHelper BoardCollectionHelper { get; set; }

	/// <summary>
	/// <para>
	/// Will return the objective for the given piece; will also recognize collection objectives 
	/// by piece category (flags, flag combinations, group, group combinations,...)
	/// </para>
	/// <para>
	/// This method is checks for goal matches of type <b>Match</b>, <b>Activate</b> 
	/// and <b>Destroy</b>!
	/// </para>
	/// </summary>
	/// <param name="boardPieceVo"></param>
	/// <param name="pieceRemoveContext"></param>
	/// <returns></returns>
	public BalancingCollectGoalObjectiveVO GetPieceObjective(BoardPieceVO boardPieceVo, PieceRemoveContextEnum pieceRemoveContext)
	{

		// Returns the first objective, in list order, that passes the context check and whose
		// target fits the piece. Targets are checked in the order piece id, color, flag, group. An
		// objective with none of these matches any piece.
		List<BalancingCollectGoalObjectiveVO> collectGoalList = GetActiveCollectionGoalObjectives();

		//go through list of goals
		foreach (BalancingCollectGoalObjectiveVO objective in collectGoalList)
		{
			if(PerformContextCheck(objective, boardPieceVo, pieceRemoveContext))
			{
				if(objective.CollectTarget.TargetPieceId != -1)
				{
					// An objective with a second piece id is a pair and matches only through
					// IsComboObjective.
					if(objective.CollectTarget.TargetPieceId2 == -1 && objective.CollectTarget.TargetPieceId == boardPieceVo.BalancingPieceVo.Id)
					{
						return objective;
					}
				}
				else if (objective.CollectTarget.TargetPieceColor != PieceColorEnum.None)
				{
					if(objective.CollectTarget.TargetPieceColor2 == PieceColorEnum.None && objective.CollectTarget.TargetPieceColor == boardPieceVo.BalancingPieceVo.Color)
					{
						return objective;
					}
				}
				else if (objective.CollectTarget.TargetPieceFlag != PieceFlagEnum.None)
				{
					// Flag targets have no second value, so only the one flag is compared.
					if(objective.CollectTarget.TargetPieceFlag == boardPieceVo.Flag)
					{
						return objective;
					}
				}
				else if (objective.CollectTarget.TargetPieceGroup != PieceGroupEnum.None)
				{
					// This must ONLY return in the special case of BalancingCollectGoalObjective with CollectTarget.PieceGroup2 == None
					// -> as this is a special case that is referred to as activate of the group piece; 
					// all other cases with a PieceGroup must DEFINITELY iterate all configured objectives => therefore return null in all else cases!!!
					if(objective.CollectTarget.TargetPieceGroup2 == PieceGroupEnum.None && objective.CollectTarget.TargetPieceGroup == boardPieceVo.BalancingPieceVo.Group)
					{
						return objective;
					}
				}
				else
				{
					return objective;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// <para>
	/// Will return the objective for the given piece and the current remove context when its a combo objective; will also recognize collection objectives 
	/// by piece category (flags, flag combinations, group, group combinations,...)
	/// </para>
	/// <para>
	/// This method is checks for goal matches of type <b>Combo</b>!
	/// </para>
	/// </summary>
	/// <param name="boardPiece1Vo"></param>
	/// <param name="boardPiece2Vo"></param>
	/// <param name="pieceRemoveContext"></param>
	/// <returns></returns>
	public BalancingCollectGoalObjectiveVO IsComboObjective(BoardPieceVO boardPiece1Vo, BoardPieceVO boardPiece2Vo, PieceRemoveContextEnum pieceRemoveContext)
	{

		// Matches a pair against the two pieces in either order. Only piece 1 goes through the
		// context check. Flags are not compared here: an objective that targets only a flag
		// reaches the last branch and matches any pair.
		List<BalancingCollectGoalObjectiveVO> collectGoalList = GetActiveCollectionGoalObjectives();

		//go through list of goals
		foreach (BalancingCollectGoalObjectiveVO objective in collectGoalList)
		{
			if( PerformContextCheck(objective, boardPiece1Vo, pieceRemoveContext))
			{
				if(objective.CollectTarget.TargetPieceId != -1)
				{
					// A target of (3, 7) matches pieces (7, 3) as well as (3, 7).
					if(CrossCompareValues<int>(objective.CollectTarget.TargetPieceId, objective.CollectTarget.TargetPieceId2, boardPiece1Vo.BalancingPieceVo.Id, boardPiece2Vo.BalancingPieceVo.Id))
					{
						return objective;
					}
				}
				else if (objective.CollectTarget.TargetPieceColor != PieceColorEnum.None)
				{
					if(CrossCompareValues<PieceColorEnum>(objective.CollectTarget.TargetPieceColor, objective.CollectTarget.TargetPieceColor2, boardPiece1Vo.BalancingPieceVo.Color,boardPiece2Vo.BalancingPieceVo.Color))
					{
						return objective;
					}
				}
				else if (objective.CollectTarget.TargetPieceGroup != PieceGroupEnum.None)
				{
					if(CrossCompareValues<PieceGroupEnum>(objective.CollectTarget.TargetPieceGroup, objective.CollectTarget.TargetPieceGroup2, boardPiece1Vo.BalancingPieceVo.Group,boardPiece2Vo.BalancingPieceVo.Group))
					{
						return objective;
					}
				}
				else
				{
					return objective;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// compares two objectives with a piece
	/// </summary>
	/// <typeparam name="T"></typeparam>
	/// <param name="objective1"></param>
	/// <param name="objective2"></param>
	/// <param name="pieceValue1"></param>
	/// <param name="pieceValue2"></param>
	/// <returns></returns>
	private bool CrossCompareValues<T>(T objective1, T objective2, T pieceValue1, T pieceValue2 )
	{

		// Order does not matter: (a, b) also matches (b, a). Values are compared with Equals, so
		// enums compare by value.
		if((objective1.Equals(pieceValue1) && objective2.Equals(pieceValue2))
			|| (objective1.Equals(pieceValue2) && objective2.Equals(pieceValue1)))
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// <para>
	/// Will return the objective for a piece if a objective type is configured for a hidden object and it is not activated already.
	/// </para>
	/// <para>
	/// This method is checks for goal matches of type <b>Find</b>!
	/// </para>
	/// </summary>
	/// <param name="hiddenObjectVO"></param>
	/// <returns></returns>
	public BalancingCollectGoalObjectiveVO GetHiddenObjectObjective(BoardHiddenObjectVO hiddenObjectVO)
	{
		List<BalancingCollectGoalObjectiveVO> collectGoalList = GetActiveCollectionGoalObjectives();

		//go through list of goals
		foreach (BalancingCollectGoalObjectiveVO objective in collectGoalList)
		{
			if(PerformContextCheckForHiddenObject(objective, hiddenObjectVO))
			{
				// An id target takes precedence. A type target is compared only when no id is set.
				// The first fitting objective wins.
				if(objective.CollectTarget.TargetHiddenObjectId != -1)
				{
					if(objective.CollectTarget.TargetHiddenObjectId == hiddenObjectVO.BalancingHiddenObjectVo.Id)
					{
						return objective;
					}
				}
				else if(objective.CollectTarget.TargetHiddenObjectType != BoardHiddenObjectTypeEnum.None
					&& objective.CollectTarget.TargetHiddenObjectType == hiddenObjectVO.BalancingHiddenObjectVo.Type)
				{
					return objective;
				}
			}
		}
		return null;
	}



	/// <summary>
	/// Will return true when the objective is still active and not done; will ignore by mode and check if the context is fitting the collect action
	/// </summary>
	/// <param name="objective"></param>
	/// <param name="boardPieceVo"></param>
	/// <returns></returns>
	private bool PerformContextCheck(BalancingCollectGoalObjectiveVO objective, BoardPieceVO boardPieceVo, PieceRemoveContextEnum pieceRemoveContext)
	{
		// A done objective never matches, so pieces removed after completion are not assigned to
		// it.
		if(IsObjectiveDone(objective))
		{
			return false;
		}

		if(objective.CollectAction == CollectActionEnum.Match)
		{ // match a piece will cover all ways how a piece is matched in game
			return true;
		}

		// Combo objectives accept only remove contexts whose attribute marks a combo effect.
		if(objective.CollectAction == CollectActionEnum.Combo && pieceRemoveContext.GetAttribute<PieceRemoveContextEnumAttr>().IsComboEffect)
		{
			return true;
		}

		// Destroy counts only final-state blockers and objective pieces. Any other piece falls
		// through to false.
		if(objective.CollectAction == CollectActionEnum.Destroy)
		{
			//Blockers with a final state, have always a stack configured
			if(BoardPieceHelper.IsFinalStateBlocker(boardPieceVo))
			{
				return true;
			}

			//objective pieces are automatically destroyed
			if(boardPieceVo.BalancingPieceVo.IsObjectivePiece())
			{
				return true;
			}
		}

		if(objective.CollectAction == CollectActionEnum.Activate)
		{
			//An activation, even of a normal piece, fulfills the condition.
			return true;
		}
		//this describes a hidden object which has to be found to complete the goal
		if(objective.CollectAction == CollectActionEnum.Find)
		{
			//The find part is handled by PerformContextCheckForHiddenObject
			return false;
		}
		return false;
	}

	/// <summary>
	/// Will return true when the objective is still active and not done; will ignore by mode and check if the context is fitting the collect action
	/// </summary>
	/// <param name="objective"></param>
	/// <param name="hiddenObject"></param>
	/// <returns></returns>
	private bool PerformContextCheckForHiddenObject(BalancingCollectGoalObjectiveVO objective, BoardHiddenObjectVO hiddenObject)
	{
		if(IsObjectiveDone(objective))
		{ // must be done on every call
			return false;
		}

		if(objective.CollectAction == CollectActionEnum.Find)
		{
			return true;
		}
		return false;
	}


	/// <summary>
	/// Returns the list of all active collect goal objectives.
	/// If all objectives are done the list will be empty!
	/// </summary>
	/// <returns></returns>
	public List<BalancingCollectGoalObjectiveVO> GetActiveCollectionGoalObjectives()
	{
		// Returns the goal's own Parts list, not a copy, so callers must not change it. Goals that
		// are not collection goals give an empty list. Done objectives are not filtered out here;
		// the context checks do that.
		List<BalancingCollectGoalObjectiveVO> collectGoalList = new List<BalancingCollectGoalObjectiveVO>();

		//is active goal collection goal?
		string goalType = GoalDataModel.ActiveOrPendingGoal.BalancingVo.GoalType;
		if(LevelGoalConstants.IsCollectionGoal(goalType))
		{
			CollectBoardGoalVO activeGoal = (CollectBoardGoalVO)GoalDataModel.ActiveOrPendingGoal;
			collectGoalList = activeGoal.CollectBalancingVO.Parts;
		}
		return collectGoalList;
	}

	/// <summary>
	/// Will return true when the objective is still active and not done and the collect action is a reveal
	/// </summary>
	/// <param name="objective"></param>
	/// <returns></returns>
	private bool PerformContextCheckForRevealTileLayer(BalancingCollectGoalObjectiveVO objective)
	{
		if(IsObjectiveDone(objective))
		{ // must be done on every call
			return false;
		}

		if(objective.CollectAction == CollectActionEnum.Reveal)
		{
			return true;
		}
		return false;
	}

	public BalancingCollectGoalObjectiveVO GetRevealTileLayerObjective(BoardTileLayerVO revealTile)
	{
		List<BalancingCollectGoalObjectiveVO> collectGoalList = GetActiveCollectionGoalObjectives();

		//go through list of goals
		foreach (BalancingCollectGoalObjectiveVO objective in collectGoalList)
		{
			if(PerformContextCheckForRevealTileLayer(objective))
			{
				// Ids of 0 and above are targets; -1 means none.
				if(objective.CollectTarget.TargetTileLayerId > -1)
				{
					// Needs the layer's tile properties to define RevealTile.
					if(objective.CollectTarget.TargetTileLayerId == revealTile.BalancingTilePropertiesVo.RevealTile.Id)
					{
						return objective;
					}
				}
			}
		}
		return null;
	}
		
	/// <summary>
	/// <para>
	/// Will validate if the objective is done; no matter if it is currently active or pending.
	/// </para>
	/// <para>
	/// Will not consider the different objective modes (eg. never recover)
	/// </para>
	/// </summary>
	/// <param name="objective"></param>
	/// <returns></returns>
	public bool IsObjectiveDone(BalancingCollectGoalObjectiveVO objective)
	{
		// get current value from goal data model
		// get target value from balancing goal objective
		CollectBoardGoalVO activeGoal = (CollectBoardGoalVO)GoalDataModel.ActiveOrPendingGoal;

		int current = BoardCollectionHelper.GetCurrentValueForCollectObjective(objective);
		int currentCount = activeGoal.GetCurrentCount( objective, current);
		// Done once the count reaches CollectAmount. With an amount of 10, a count of 9 is not
		// done and 10 is.
		if(objective.CollectAmount > currentCount) // not fulfilled
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Returns the board goal instance which contains the objective.
	/// Used to know which goal was actually done (i.e. objective is done).
	/// </summary>
	/// <param name="objective"></param>
	/// <returns></returns>
	public AbstractBoardGoalVO GetGoalByCollectionObjective( BalancingCollectGoalObjectiveVO objective)
	{
		// Searches all level goals, not only the active one. The first collection goal whose Parts
		// contain the objective wins, or null if none does. The as-cast skips goals that are not
		// collection goals.
		List<AbstractBoardGoalVO> goalList = GoalDataModel.GetLevelGoals();

		AbstractBoardGoalVO boardGoalVO = null;
		for( int i=0; i<goalList.Count; i++)
		{
			AbstractBoardGoalVO levelGoal = goalList[i];
			BalancingCollectGoalVO balancingVO = levelGoal.BalancingVo as BalancingCollectGoalVO;
			if(balancingVO != null && balancingVO.Parts != null
				&& balancingVO.Parts.IndexOf(objective) >= 0)
			{
				boardGoalVO = levelGoal;
				break;
			}
		}
		return boardGoalVO;
	}
}
