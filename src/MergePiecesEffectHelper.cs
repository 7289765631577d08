using System;
using System.Collections.Generic;

/// <summary>
/// A match that makes a power piece (mergePiecesEffect): the matched pieces are removed and the power piece its
/// effect id names (create…Piece), of the match's colour, takes the place of the switched piece, or of the
/// match's middle piece in a cascade.
/// </summary>
public class MergePiecesEffectHelper : MatchEffectHelperBase
{
	[Inject]
	public BoardBalancingModel BoardBalancingModel { get; set; }

	[Inject]
	public IBoardPieceFactory BoardPieceFactory { get; set; }

	public override List<BoardOperationVO> Advance(int step)
	{
		var operationList = new List<BoardOperationVO>();
		List<BoardPieceVO> pieces = MatchResult.PieceList;
		BoardPieceVO target = pieces[pieces.Count / 2];
		foreach (BoardPieceVO piece in pieces)
		{
			if (piece.SwitchedOnStep > target.SwitchedOnStep)
			{
				target = piece;
			}
		}
		var commonEffectProcess = (CommonEffectProcess) EffectCalculator.ProduceEffectProcess(EffectProcessTypeEnum.Common);
		foreach (BoardPieceVO piece in pieces)
		{
			commonEffectProcess.RemovePiece(step, BoardVo, piece,
				new PieceEffectPayloadVO(PieceRemoveContextEnum.Merge, target, 0), operationList);
			if (piece != target)
			{
				operationList.Add(BoardOperationFactory.ProducePieceVanishedInMergeOperation(step, piece.Name,
					piece.Column, piece.Row, target.Column, target.Row));
			}
		}

		BalancingPieceVO powerPiece = GetPowerPiece(target.BalancingPieceVo.Color);
		if (powerPiece != null && BoardVo.GetPieceAtTile(target.Column, target.Row) == null)
		{
			BoardPieceVO merged = BoardPieceFactory.ProducePiece(step, powerPiece, target.Column, target.Row, false);
			BoardVo.AddPiece(merged);
			operationList.Add(BoardOperationFactory.ProducePieceMergedOperation(step, merged, target.Column,
				target.Row));
		}
		return operationList;
	}

	private BalancingPieceVO GetPowerPiece(PieceColorEnum color)
	{
		string kind = EffectId.Replace("create", "").Replace("Piece", "");
		foreach (PowerPieceTypeEnum powerPieceType in Enum.GetValues(typeof(PowerPieceTypeEnum)))
		{
			if (powerPieceType != PowerPieceTypeEnum.None && powerPieceType.ToString().StartsWith(kind))
			{
				return BoardBalancingModel.BalancingBoardDefinitions.Pieces.Find(piece =>
					piece.PowerPieceType == powerPieceType
					&& (piece.Color == color || piece.Color == PieceColorEnum.None));
			}
		}
		return null;
	}
}
