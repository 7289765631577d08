/*
 * Removes each matched piece in one step by passing it to a common effect process with the Match
 * remove context, collecting the board operations those removals produce.
 */
using System.Collections.Generic;

/// <summary>
/// The plain match removal (defaultEffect): the matched pieces are removed.
/// </summary>
public class DefaultMatchEffectHelper : MatchEffectHelperBase
{
	public override List<BoardOperationVO> Advance(int step)
	{
		var operationList = new List<BoardOperationVO>();
		// A new process is made on every Advance, and the cast holds only while the Common type is
		// registered to a CommonEffectProcess.
		var commonEffectProcess = (CommonEffectProcess) EffectCalculator.ProduceEffectProcess(EffectProcessTypeEnum.Common);
		foreach (BoardPieceVO piece in MatchResult.PieceList)
		{
			commonEffectProcess.RemovePiece(step, BoardVo, piece,
				new PieceEffectPayloadVO(PieceRemoveContextEnum.Match, piece, 0), operationList);
		}
		return operationList;
	}
}
