using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The effect of a removed power piece: a line piece clears its row (removeRowEffect) or its column
/// (removeColumnEffect), a bomb the tiles around it (bombEffect), a colour removal piece every piece of the
/// colour most found on the board (colorRemovalPieceEffect), a targeting piece the first piece that the target
/// tests of the gameplay definitions find, in their order (targetingPieceEffect).
/// </summary>
public class PowerPieceEffectHelper : PieceEffectHelperBase
{
	[Inject]
	public BoardBalancingModel BoardBalancingModel { get; set; }

	[Inject]
	public BoardGoalDataModel BoardGoalDataModel { get; set; }

	[Inject]
	public BoardGoalCollectionHelper BoardGoalCollectionHelper { get; set; }

	public override List<BoardOperationVO> Advance(int step)
	{
		var operationList = new List<BoardOperationVO>();
		var commonEffectProcess = (CommonEffectProcess) EffectCalculator.ProduceEffectProcess(EffectProcessTypeEnum.Common);
		List<BoardPieceVO> targets = null;
		PieceRemoveContextEnum context = PieceRemoveContextEnum.None;
		if (EffectSettings.EffectName == EffectNameConstants.BombEffect)
		{
			targets = BoardVo.PieceList.FindAll(piece => System.Math.Abs(piece.Column - PieceVO.Column) <= 1
				&& System.Math.Abs(piece.Row - PieceVO.Row) <= 1);
			context = PieceRemoveContextEnum.BombEffect;
		}
		else if (EffectSettings.EffectName == EffectNameConstants.ColorRemovalPieceEffect)
		{
			IGrouping<PieceColorEnum, BoardPieceVO> colour = BoardVo.PieceList.Where(BoardPieceHelper.IsMatchable)
				.GroupBy(piece => piece.BalancingPieceVo.Color).OrderByDescending(group =>
					group.Count()).FirstOrDefault();
			targets = colour == null ? new List<BoardPieceVO>() : colour.ToList();
			context = PieceRemoveContextEnum.ColorRemovalEffect;
		}
		else if (EffectSettings.EffectName == EffectNameConstants.TargetingPieceEffect)
		{
			targets = BoardBalancingModel.BalancingTargetingSettings.Select(test => BoardVo.PieceList.Find(piece =>
				piece != PieceVO && IsTarget(test.TargetTestType, piece)))
				.Where(piece => piece != null).Take(1).ToList();
			context = PieceRemoveContextEnum.TargetEffect;
		}
		if (targets != null)
		{
			foreach (BoardPieceVO piece in targets)
			{
				commonEffectProcess.RemovePiece(step, BoardVo, piece, new PieceEffectPayloadVO(context, PieceVO, 0),
					operationList);
			}
			return operationList;
		}

		bool row = EffectSettings.EffectName == EffectNameConstants.RemoveRowEffect;
		var configuration = RemoveLineEffectProcessConfigurationFactory.ProduceForLinePiece(PieceVO, row
			? PieceRemoveContextEnum.RemoveRowEffect : PieceRemoveContextEnum.RemoveColumnEffect, EffectSettings);
		var removeLineProcess = (RemoveLineEffectProcess) EffectCalculator.ProduceEffectProcess(EffectProcessTypeEnum.LineRemoval, configuration);
		if (row)
		{
			removeLineProcess.RemoveRow(step, operationList, BoardVo, false);
		}
		else
		{
			removeLineProcess.RemoveColumn(step, operationList, BoardVo, false);
		}
		return operationList;
	}

	/// <summary>
	/// collectGoalPiece: a piece an objective of the active goal collects; blockerPiece: a blocker; anyPiece: a
	/// piece that is destroyed when hit.
	/// </summary>
	private bool IsTarget(string targetTestType, BoardPieceVO piece)
	{
		switch (targetTestType)
		{
			case "collectGoalPiece":
				return BoardGoalDataModel.ActiveOrPendingGoal is CollectBoardGoalVO
					&& BoardGoalCollectionHelper.GetPieceObjective(piece, PieceRemoveContextEnum.TargetEffect) != null;
			case "blockerPiece":
				return BoardPieceHelper.IsBlockerPiece(piece);
			case "anyPiece":
				return piece.BalancingPieceVo.Destructible;
		}
		return false;
	}
}
