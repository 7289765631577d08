using System.Collections.Generic;

/// <summary>
/// Lets the pieces fall along their column's gravity line (over holes), a tile a step: a piece that falls moves
/// into the empty tile under it, unless the tile is locked against upcoming pieces. Pieces that land bounce those
/// on top of them.
/// </summary>
public class BoardSettlingCalculator : IBoardSettlingCalculator
{
	private List<BoardPieceVO> _fallingPieces = new List<BoardPieceVO>();

	[Inject]
	public IPieceGravityCalculator PieceGravityCalculator { get; set; }

	[Inject]
	public IEffectCalculator EffectCalculator { get; set; }

	public BoardSettlingResultVO Calculate(BoardVO boardVo, int step)
	{
		var result = new BoardSettlingResultVO();
		var movedPieces = new List<BoardPieceVO>();
		for (int column = 0; column < boardVo.BalancingVo.Width; column++)
		{
			List<BoardGravityNodeVO> nodes = boardVo.GravityField.GetGravityLineByColumn(column).AffectedTilePositionList;
			for (int index = nodes.Count - 1; index > 0; index--)
			{
				BoardGravityNodeVO node = nodes[index];
				if (boardVo.GetPieceAtTile(node.X, node.Y) != null)
				{
					continue;
				}
				if (boardVo.ProcessingStateVo.IsMovementLocked(node.X, node.Y, step))
				{
					result.PiecesWaiting = true;
					continue;
				}
				BoardPieceVO above = boardVo.GetPieceAtTile(nodes[index - 1].X, nodes[index - 1].Y);
				if (above != null && above.BalancingPieceVo.AffectedByGravity && above.CreatedAtStep < step)
				{
					var hole = new List<BoardGravityNodeVO> { node };
					PieceGravityCalculator.AdvancePieceMovement(step, 0, above, hole, result.OperationList, new List<BoardGravityNodeVO>());
					movedPieces.Add(above);
					result.PiecesMoved = true;
				}
			}
		}
		BounceLandedPieces(boardVo, step, movedPieces, result);
		return result;
	}

	/// <summary>
	/// The lowest of the pieces that fell last step and stand now bounces the pieces on top of it.
	/// </summary>
	private void BounceLandedPieces(BoardVO boardVo, int step, List<BoardPieceVO> movedPieces, BoardSettlingResultVO result)
	{
		List<BoardPieceVO> landed = _fallingPieces.FindAll(piece => boardVo.HasPiece(piece) && !movedPieces.Contains(piece));
		foreach (BoardPieceVO piece in landed)
		{
			if (!landed.Exists(other => other.Column == piece.Column && other.Row == piece.Row + 1))
			{
				var bounceProcess = (BounceEffectProcess) EffectCalculator.ProduceEffectProcess(EffectProcessTypeEnum.Bounce);
				bounceProcess.BounceUpcomingPieces(new BounceUpcomingPiecesParamsVO
				{
					Step = step, Column = piece.Column, Row = piece.Row, BoardVo = boardVo, OperationList = result.OperationList
				});
			}
		}
		_fallingPieces = movedPieces;
	}
}
