using System.Collections.Generic;

/// <summary>
/// The effects' common work: a piece removed or destroyed (its locker first, a stack layer by layer), counted
/// for the goals, its own effect started; pieces merged; tiles locked against upcoming pieces.
/// </summary>
public class CommonEffectProcess : AbstractEffectProcess
{
	[Inject]
	public IEffectCalculator EffectCalculator { get; set; }

	[Inject]
	public IBoardOperationFactory BoardOperationFactory { get; set; }

	[Inject]
	public GoalCalculator GoalCalculator { get; set; }

	public override void Init()
	{
	}

	/// <summary>
	/// Keeps falling pieces out of the tile until the step. amount and the last argument are kept for the
	/// callers' form.
	/// </summary>
	public void LockMovementForUpcomingPieces(BoardVO boardVo, int column, int row, int untilStep, int amount,
		bool includeTile)
	{
		boardVo.ProcessingStateVo.LockMovement(column, row, untilStep);
	}

	/// <summary>
	/// Destroys the piece as the payload says. Returns whether it was merged instead (never, here).
	/// </summary>
	public bool OnPieceAffectedByDestruction(int step, BoardVO boardVo, BoardPieceVO piece,
		PieceEffectPayloadVO payload, PieceGroupDestructionParamsVO destructionParams,
		List<BoardOperationVO> operationList, int lockStepsAmount, bool merge)
	{
		if (RemovePiece(step, boardVo, piece, payload, operationList))
		{
			destructionParams.DestroyedPiecesAmount++;
		}
		return false;
	}

	/// <summary>
	/// Kept for the callers' form: the pieces were removed one by one already.
	/// </summary>
	public void RegisterPieceGroupDestruction(int step, BoardVO boardVo, PieceRemoveContextEnum pieceRemoveContext,
		int cascadeCount, PieceGroupDestructionParamsVO destructionParams, List<BoardPieceVO> activationPieceList,
		List<BoardPieceVO> excludedPieceList, bool scored)
	{
	}

	/// <summary>
	/// Removes the two pieces of a combo with the combo's animation.
	/// </summary>
	public void RemovePiecesShapedCombo(int step, BoardVO boardVo, BoardPieceVO piece1, BoardPieceVO piece2,
		string comboEffectName, List<BoardOperationVO> operationList, int durationSteps, float pieceConversionSteps,
		float stepPercentDelay)
	{
		operationList.Add(BoardOperationFactory.ProducePiecesShapedComboBoardOperation(step, piece1.Name,
			piece2.Name, comboEffectName, durationSteps, pieceConversionSteps));
		boardVo.RemovePiece(piece1);
		boardVo.RemovePiece(piece2);
	}

	/// <summary>
	/// Removes a destructible piece: a locker on it goes first, a stacked piece loses its top layer; else the
	/// piece leaves the board, is counted for the goals and starts its effect. Returns whether it was hit.
	/// </summary>
	public bool RemovePiece(int step, BoardVO boardVo, BoardPieceVO piece, PieceEffectPayloadVO payload,
		List<BoardOperationVO> operationList)
	{
		if (!boardVo.HasPiece(piece) || !piece.BalancingPieceVo.Destructible || !piece.IsEffectEnable(step))
		{
			return false;
		}
		piece.LastHitStep = step;
		if (piece.AttachedLocker != null)
		{
			operationList.Add(BoardOperationFactory.ProducePieceAttachedLockerRemovedOperation(step,
				piece.AttachedLocker.BalancingVo.Id.ToString(), piece.Name, payload.StepPercentDelay));
			piece.AttachLocker(null);
			return true;
		}
		if (piece.PieceStackState != null && piece.PieceStackState.PieceIdList.Count > 1)
		{
			piece.PieceStackState.PieceIdList.RemoveAt(0);
			operationList.Add(BoardOperationFactory.ProduceRemovePieceStackOperation(step, piece,
				payload.StepPercentDelay));
			return true;
		}
		boardVo.RemovePiece(piece);
		boardVo.GetTileAt(piece.Column, piece.Row).ProcessingState.AddDestroyedPiece(step,
			piece.BalancingPieceVo.Group);
		operationList.Add(BoardOperationFactory.ProducePieceRemovedOperation(step, piece.Name,
			payload.PieceRemoveContext, payload, payload.StepPercentDelay));
		operationList.AddRange(GoalCalculator.OnPieceRemoved(step, piece, payload.PieceRemoveContext));
		EffectCalculator.OnPieceRemoved(piece, boardVo, payload);
		return true;
	}
}
