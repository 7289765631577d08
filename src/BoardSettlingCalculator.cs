using System.Collections.Generic;

/// <summary>
/// Lets the pieces fall and the board refill, a tile a step: a piece that falls moves down (rows count
/// downwards) into an empty tile under it, unless the tile is locked against upcoming pieces; the topmost tile
/// of a column, left empty, gets a new piece of the board's fill. Pieces that land bounce those on top of them.
/// </summary>
public class BoardSettlingCalculator : IBoardSettlingCalculator
{
	private List<BoardPieceVO> _fallingPieces = new List<BoardPieceVO>();

	[Inject]
	public IPieceGravityCalculator PieceGravityCalculator { get; set; }

	[Inject]
	public IEffectCalculator EffectCalculator { get; set; }

	[Inject]
	public IBoardOperationFactory BoardOperationFactory { get; set; }

	[Inject]
	public IBoardPieceFillCalculator BoardPieceFillCalculator { get; set; }

	[Inject]
	public IBoardPieceFactory BoardPieceFactory { get; set; }

	[Inject]
	public BoardBalancingModel BoardBalancingModel { get; set; }

	public BoardSettlingResultVO Calculate(BoardVO boardVo, int step)
	{
		var result = new BoardSettlingResultVO();
		var movedPieces = new List<BoardPieceVO>();
		for (int row = boardVo.BalancingVo.Height - 1; row >= 0; row--)
		{
			for (int column = 0; column < boardVo.BalancingVo.Width; column++)
			{
				BoardTileVO tile = boardVo.GetTileAt(column, row);
				if (tile == null || !BoardHelper.CanTileContainPiece(tile) || boardVo.GetPieceAtTile(column, row) != null)
				{
					continue;
				}
				if (boardVo.ProcessingStateVo.IsMovementLocked(column, row, step))
				{
					result.PiecesWaiting = true;
					continue;
				}
				BoardTileVO tileAbove = boardVo.GetTileAt(column, row - 1);
				if (tileAbove != null && BoardHelper.CanTileContainPiece(tileAbove))
				{
					BoardPieceVO above = boardVo.GetPieceAtTile(column, row - 1);
					if (above != null && above.BalancingPieceVo.AffectedByGravity && above.CreatedAtStep < step)
					{
						PieceGravityCalculator.AdvancePieceMovement(step, 0, above, new List<BoardGravityNodeVO> { new BoardGravityNodeVO(column, row) },
							result.OperationList, new List<BoardGravityNodeVO>());
						movedPieces.Add(above);
						result.PiecesMoved = true;
					}
				}
				else
				{
					Spawn(boardVo, step, column, row, result);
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

	private void Spawn(BoardVO boardVo, int step, int column, int row, BoardSettlingResultVO result)
	{
		int pieceId = BoardPieceFillCalculator.GetNextPieceId(column, row);
		if (pieceId < 0)
		{
			return;
		}
		BoardPieceFillCalculator.UsePieceId(pieceId, column, row);
		BoardPieceVO piece = BoardPieceFactory.ProducePiece(step, BoardBalancingModel.GetBalancingPieceById(pieceId), column, row, false);
		boardVo.AddPiece(piece);
		result.OperationList.Add(BoardOperationFactory.ProducePieceSpawnOperation(step, piece, column, row - 1, column, row, 0));
		result.PiecesMoved = true;
	}
}
