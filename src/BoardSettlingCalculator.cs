/// <summary>
/// Lets the pieces fall and the board refill, a tile a step: a piece that falls moves down (rows count
/// downwards) into an empty tile under it, unless the tile is locked against upcoming pieces; the topmost tile
/// of a column, left empty, gets a new piece of the board's fill.
/// </summary>
public class BoardSettlingCalculator : IBoardSettlingCalculator
{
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
						above.Row = row;
						above.Y = -row;
						result.OperationList.Add(BoardOperationFactory.ProducePieceMoveOperation(step, above.Name, column, row));
						result.PiecesMoved = true;
					}
				}
				else
				{
					Spawn(boardVo, step, column, row, result);
				}
			}
		}
		return result;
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
