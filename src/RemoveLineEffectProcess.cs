/*
 * Clears one board line for a line effect. Init takes the configuration. RemoveRow or RemoveColumn
 * then finds every piece whose row or column matches the configured tile. It adds one line-removed
 * operation when any piece is there, sized by the board's width or height. Each piece then goes to
 * the common effect process for removal, all on the same step.
 */
using System.Collections.Generic;

/// <summary>
/// Clears the row or the column of its configuration's tile: every destructible piece on it is destroyed.
/// </summary>
public class RemoveLineEffectProcess : AbstractEffectProcess
{
	[Inject]
	public IEffectCalculator EffectCalculator { get; set; }

	[Inject]
	public IBoardOperationFactory BoardOperationFactory { get; set; }

	private RemoveLineEffectProcessConfiguration _configuration;

	public override void Init()
	{
		// Must run before RemoveRow or RemoveColumn, which read this cast configuration; a
		// configuration of another type fails the cast here.
		_configuration = (RemoveLineEffectProcessConfiguration) Configuration;
	}

	public void RemoveRow(int step, List<BoardOperationVO> operationList, BoardVO boardVo, bool includeOrigin)
	{
		List<BoardPieceVO> pieces = boardVo.PieceList.FindAll(piece => piece.Row == _configuration.Row);
		if (pieces.Count > 0)
		{
			operationList.Add(BoardOperationFactory.ProduceRowRemovedOperation(step, _configuration.Row,
				boardVo.BalancingVo.Width));
		}
		RemovePieces(step, operationList, boardVo, pieces, includeOrigin);
	}

	public void RemoveColumn(int step, List<BoardOperationVO> operationList, BoardVO boardVo, bool includeOrigin)
	{
		List<BoardPieceVO> pieces = boardVo.PieceList.FindAll(piece => piece.Column == _configuration.Column);
		if (pieces.Count > 0)
		{
			operationList.Add(BoardOperationFactory.ProduceColumnRemovedOperation(step, _configuration.Column,
				boardVo.BalancingVo.Height));
		}
		RemovePieces(step, operationList, boardVo, pieces, includeOrigin);
	}

	private void RemovePieces(int step, List<BoardOperationVO> operationList, BoardVO boardVo,
		List<BoardPieceVO> pieces, bool includeOrigin)
	{
		var commonEffectProcess = (CommonEffectProcess) EffectCalculator.ProduceEffectProcess(EffectProcessTypeEnum.Common);
		foreach (BoardPieceVO piece in pieces)
		{
			// Piece1 is compared by reference; with includeOrigin false it is skipped, so a row of
			// 5 pieces holding Piece1 yields 4 removals but still one row-removed operation.
			if (includeOrigin || piece != _configuration.Piece1)
			{
				commonEffectProcess.RemovePiece(step, boardVo, piece,
					new PieceEffectPayloadVO(_configuration.PieceRemoveContext, _configuration.Piece1,
					_configuration.StepPercentDelay), operationList);
			}
		}
	}
}
