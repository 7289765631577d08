using System.Collections.Generic;

/// <summary>
/// The effect of a removed power piece: a line piece clears its row (removeRowEffect) or its column
/// (removeColumnEffect), a bomb the tiles around it (bombEffect).
/// </summary>
public class PowerPieceEffectHelper : PieceEffectHelperBase
{
	public override List<BoardOperationVO> Advance(int step)
	{
		var operationList = new List<BoardOperationVO>();
		if (EffectSettings.EffectName == EffectNameConstants.BombEffect)
		{
			var commonEffectProcess = (CommonEffectProcess) EffectCalculator.ProduceEffectProcess(EffectProcessTypeEnum.Common);
			foreach (BoardPieceVO piece in BoardVo.PieceList.FindAll(piece => System.Math.Abs(piece.Column - PieceVO.Column) <= 1 && System.Math.Abs(piece.Row - PieceVO.Row) <= 1))
			{
				commonEffectProcess.RemovePiece(step, BoardVo, piece, new PieceEffectPayloadVO(PieceRemoveContextEnum.BombEffect, PieceVO, 0), operationList);
			}
			return operationList;
		}

		bool row = EffectSettings.EffectName == EffectNameConstants.RemoveRowEffect;
		var configuration = RemoveLineEffectProcessConfigurationFactory.ProduceForLinePiece(PieceVO, row ? PieceRemoveContextEnum.RemoveRowEffect : PieceRemoveContextEnum.RemoveColumnEffect, EffectSettings);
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
}
