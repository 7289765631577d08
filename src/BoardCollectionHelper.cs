/*
 * Reads current progress for a collect-goal objective from the injected BoardCollectionModel. The
 * public entry picks one target field in a fixed priority: piece id, flag, group, color, hidden
 * object id, hidden object type, then tile layer. If none of these is set, it falls back to
 * board-wide totals. A private helper then maps the collect action to the matching model counter.
 * Action and target pairs that a helper does not handle yield 0, and some of them write an
 * operations log.
 */
using System.Linq;
using mergerPlay.Scripts.Balancing;
using UnityEngine;
using com.elroria.cyleNor;

public class BoardCollectionHelper
{
	public BoardCollectionHelper()
	{
	}

	[Inject]
	public BoardCollectionModel BoardCollectionModel { get; set; }


	/// <summary>
	/// Returns the current count of the given collection goal part from the collection model
	/// </summary>
	/// <param name="objective"></param>
	/// <returns></returns>
	public int GetCurrentValueForCollectObjective(BalancingCollectGoalObjectiveVO objective)
	{
		// -1 and None mark an unset target field, and the first set field wins. For example,
		// TargetPieceId 5 together with TargetPieceColor Red is counted by id only, and the color
		// is ignored.
		if (objective.CollectTarget.TargetPieceId != -1)
		{
			// The second id matters only for Combo, where the objective names a pair of pieces.
			return GetCurrentValueForPieceId(objective.CollectAction, objective.CollectTarget.TargetPieceId, objective.CollectTarget.TargetPieceId2);
		}
		if (objective.CollectTarget.TargetPieceFlag != PieceFlagEnum.None)
		{
			return GetCurrentValueForFlag(objective.CollectAction, objective.CollectTarget.TargetPieceFlag);			
		}
		if (objective.CollectTarget.TargetPieceGroup != PieceGroupEnum.None)
		{
			return GetCurrentValueForPieceGroup(objective.CollectAction, objective.CollectTarget.TargetPieceGroup, objective.CollectTarget.TargetPieceGroup2);			
		}
		if (objective.CollectTarget.TargetPieceColor != PieceColorEnum.None)
		{
			return GetCurrentValueForColor(objective.CollectAction, objective.CollectTarget.TargetPieceColor, objective.CollectTarget.TargetPieceColor2);				
		}
		if (objective.CollectTarget.TargetHiddenObjectId != -1)
		{
			return GetCurrentValueHiddenObjectId(objective.CollectAction, objective.CollectTarget.TargetHiddenObjectId);
		}
		if (objective.CollectTarget.TargetHiddenObjectType != BoardHiddenObjectTypeEnum.None)
		{
			return GetCurrentValueHiddenObjectType(objective.CollectAction, objective.CollectTarget.TargetHiddenObjectType);
		}
		if (objective.CollectTarget.TargetTileLayerId != -1)
		{
			return GetCurrentValueForTileLayer(objective.CollectAction, objective.CollectTarget.TargetTileLayerId);
		}
			
		// No target field is set, so the objective counts pieces or objects across the whole
		// board.
		return  GetCurrentValueForTotal(objective.CollectAction);
	}


	/// <summary>
	/// Will return the current value for a given tile layer in the current level.
	/// </summary>
	/// <param name="collectAction"></param>
	/// <param name="targetTileLayerId"></param>
	/// <returns></returns>
	private int GetCurrentValueForTileLayer(CollectActionEnum collectAction, int targetTileLayerId)
	{
		switch (collectAction)
		{
			case CollectActionEnum.Reveal:
				return BoardCollectionModel.GetRevealedTileLayerById(targetTileLayerId);
		}
		// Every action other than Reveal ends here with a warning and a count of 0.
		CyleNor.LogWarning("Collection action " + collectAction + " not supported for tile layer object types",
			LogMessageType.OPERATIONS);
		return 0;
	}

	private int GetCurrentValueForTotal(CollectActionEnum collectAction)
	{
		
		switch (collectAction)
		{
		case CollectActionEnum.Match:
			return BoardCollectionModel.GetMatchedPiecesTotal();
		case CollectActionEnum.Activate:
			return BoardCollectionModel.GetActivatedPiecesTotal();
		case CollectActionEnum.Destroy:
			return BoardCollectionModel.GetDestroyedPiecesTotal();
		case CollectActionEnum.Combo:
			return BoardCollectionModel.GetCombosTotal();
		case CollectActionEnum.Find:
			return BoardCollectionModel.GetFoundObjectsTotal();
		case CollectActionEnum.Reveal:
			return BoardCollectionModel.GetFoundObjectsTotal();
		default:
			CyleNor.Log("Collect action for a collect MoveGoal objective not defined.",LogMessageType.OPERATIONS);
		break;
		}
		return 0;
	}
	
	/// <summary>
	/// TargetPieceId2 is read only by Combo. Match, Activate and Destroy count the first id alone.
	/// </summary>
	private int GetCurrentValueForPieceId(CollectActionEnum collectAction, int targetPieceId, int targetPieceId2)
	{
		switch (collectAction)
		{
		case CollectActionEnum.Match:
			return BoardCollectionModel.GetMatchedPiecesById(targetPieceId);
		case CollectActionEnum.Activate:
			return BoardCollectionModel.GetActivatedPiecesById(targetPieceId);
		case CollectActionEnum.Destroy:
			return BoardCollectionModel.GetDestroyedPiecesById(targetPieceId);
		case CollectActionEnum.Combo:
			// Both ids go to the model, so a combo objective is counted per pair of pieces.
			return BoardCollectionModel.GetCombosById(targetPieceId, targetPieceId2);
		default:
			CyleNor.Log("Collect action for a collect MoveGoal objective not defined.",LogMessageType.OPERATIONS);
			break;
		}
		return 0;
	}
	
	/// <summary>
	/// Match, Activate and Destroy all read the same per-flag counter, so for flags these actions
	/// are not told apart.
	/// </summary>
	private int GetCurrentValueForFlag(CollectActionEnum collectAction, PieceFlagEnum targetPieceFlag)
	{
		switch (collectAction)
		{
		case CollectActionEnum.Match:
		case CollectActionEnum.Activate:
		case CollectActionEnum.Destroy:
			return BoardCollectionModel.GetCollectedPiecesByFlag(targetPieceFlag);
		}
		// Combo, Find, Reveal and any other action return 0 here without a log.
		return 0;
	}

	private int GetCurrentValueForColor(CollectActionEnum collectAction, PieceColorEnum targetPieceColor, PieceColorEnum targetPieceColor2)
	{
		switch (collectAction)
		{
		case CollectActionEnum.Match:
			return BoardCollectionModel.GetMatchedPiecesByColor(targetPieceColor);
		case CollectActionEnum.Activate:
			return BoardCollectionModel.GetActivatedPiecesByColor(targetPieceColor);
		case CollectActionEnum.Destroy:
			return BoardCollectionModel.GetDestroyedPiecesByColor(targetPieceColor);
		case CollectActionEnum.Combo:
			// As with ids, only Combo uses the second color.
			return BoardCollectionModel.GetCombosByColor(targetPieceColor, targetPieceColor2);
		default:
			CyleNor.Log("Collect action for a collect MoveGoal objective not defined.",LogMessageType.OPERATIONS);
			break;
		}
		return 0;
	}

	/// <summary>
	/// Only Find counts hidden objects by id; any other action returns 0 without a log.
	/// </summary>
	private int GetCurrentValueHiddenObjectId(CollectActionEnum collectAction, int targetHiddenObjectId)
	{
		switch (collectAction)
		{
			case CollectActionEnum.Find:
				return BoardCollectionModel.GetFoundHiddenObjectsById(targetHiddenObjectId);
		}
		return 0;
	}

	private int GetCurrentValueHiddenObjectType(CollectActionEnum collectAction, BoardHiddenObjectTypeEnum hiddenObjectType)
	{
		switch (collectAction)
		{
			case CollectActionEnum.Find:
				return BoardCollectionModel.GetFoundHiddenObjectsByType(hiddenObjectType);
		}
		// Reached for every action except Find; it logs, and then progress stays at 0.
		CyleNor.Log("Collection action " + collectAction + " not supported for hidden object types", LogMessageType.OPERATIONS);
		return 0;
	}

	/// <summary>
	/// Only Activate and Combo have group counters. Match and Destroy log and return 0, so such
	/// group objectives never show progress.
	/// </summary>
	private int GetCurrentValueForPieceGroup(CollectActionEnum collectAction, PieceGroupEnum targetPieceGroup, PieceGroupEnum targetPieceGroup2)
	{
		switch (collectAction)
		{
		case CollectActionEnum.Match:
			CyleNor.Log("Currently not counting matched pieces by piece group.", LogMessageType.OPERATIONS);
			return 0;
		case CollectActionEnum.Activate:
			return BoardCollectionModel.GetActivatedPiecesByGroup(targetPieceGroup);
		case CollectActionEnum.Destroy:
			CyleNor.Log("Currently not counting destroyed pieces by piece group.", LogMessageType.OPERATIONS);
			return 0;
		case CollectActionEnum.Combo:
			// The group pair is passed on for combos made of pieces from two groups.
			return BoardCollectionModel.GetCombosByGroup(targetPieceGroup, targetPieceGroup2);
		default:
			CyleNor.Log("Collect action for a collect MoveGoal objective not defined.",LogMessageType.OPERATIONS);
			break;
		}
		return 0;
	}
}
