/// <summary>
/// Refills the board: the topmost tile of a column, empty and not locked against upcoming pieces, gets a new piece
/// from the piece refill, with a flag and a locker from theirs; the piece comes in from above the board.
/// </summary>
public class BoardRefillCalculator : IBoardRefillCalculator
{
	/// <summary>
	/// These three are set only in StartSpawnSession. Calling Calculate before it leaves them null,
	/// and Spawn would then throw.
	/// </summary>
	private IPieceRefillCalculator _pieceRefillCalculator;
	private IFlagRefillCalculator _flagRefillCalculator;
	private IPieceAttachedLockerRefillCalculator _pieceAttachedLockerRefillCalculator;

	[Inject]
	public IBoardOperationFactory BoardOperationFactory { get; set; }

	[Inject]
	public IBoardPieceFactory BoardPieceFactory { get; set; }

	[Inject]
	public IPieceAttachedLockerFactory PieceAttachedLockerFactory { get; set; }

	[Inject]
	public BoardBalancingModel BoardBalancingModel { get; set; }

	/// <summary>
	/// Keeps the three calculators for later Spawn calls, then starts each one's session with the
	/// same turn count and board, in the order piece, flag, locker.
	/// </summary>
	public void StartSpawnSession(int turnsMade, BoardVO boardVo, IPieceRefillCalculator pieceRefillCalculator,
		IFlagRefillCalculator flagRefillCalculator, IPieceAttachedLockerRefillCalculator pieceAttachedLockerRefillCalculator)
	{
		_pieceRefillCalculator = pieceRefillCalculator;
		_flagRefillCalculator = flagRefillCalculator;
		_pieceAttachedLockerRefillCalculator = pieceAttachedLockerRefillCalculator;
		pieceRefillCalculator.StartSpawnSession(turnsMade, boardVo);
		flagRefillCalculator.StartSpawnSession(turnsMade, boardVo);
		pieceAttachedLockerRefillCalculator.StartSpawnSession(turnsMade, boardVo);
	}

	/// <summary>
	/// Tries at most one spawn per column per call. A column whose top tile is filled now is only
	/// refilled on a later call, after settling has moved that piece down.
	/// </summary>
	public BoardRefillResultVO Calculate(int step, BoardVO boardVo)
	{
		var result = new BoardRefillResultVO();
		for (int column = 0; column < boardVo.BalancingVo.Width; column++)
		{
			BoardGravityLineVO line = boardVo.GravityField.GetGravityLineByColumn(column);
			// A column whose gravity line covers no tiles never gets a piece.
			if (line.AffectedTilePositionList.Count == 0)
			{
				continue;
			}
			BoardGravityNodeVO top = line.AffectedTilePositionList[0];
			// Both checks are needed: a filled tile has no room, and a locked tile must stay empty
			// until the lock's step has passed.
			if (boardVo.GetPieceAtTile(top.X, top.Y) == null && !boardVo.ProcessingStateVo.IsMovementLocked(top.X, top.Y, step))
			{
				Spawn(boardVo, step, top.X, top.Y, result);
			}
		}
		return result;
	}

	private void Spawn(BoardVO boardVo, int step, int column, int row, BoardRefillResultVO result)
	{
		int pieceId = _pieceRefillCalculator.GetNextPieceId(column, row, step);
		// A negative id means the refill offers no piece here. The tile stays empty, and the
		// result is not touched.
		if (pieceId < 0)
		{
			return;
		}
		// The id is marked as used only once it is known that a piece will really spawn.
		_pieceRefillCalculator.UsePieceId(pieceId, column, row);
		BoardPieceVO piece = BoardPieceFactory.ProducePiece(step, BoardBalancingModel.GetBalancingPieceById(pieceId), column, row, false);
		piece.Flag = _flagRefillCalculator.GetNextFlag(column, row);
		_flagRefillCalculator.UseFlag(piece.Flag, column, row);
		// If the looked-up locker is null, the piece gets no locker.
		BalancingPieceAttachedLockerVO locker = BoardBalancingModel.GetPieceAttachedLockerById(
			_pieceAttachedLockerRefillCalculator.GetNextPieceAttachedLockerId(column, row));
		if (locker != null)
		{
			piece.AttachLocker(PieceAttachedLockerFactory.ProducePieceAttachedLocker(locker, null, 0));
		}
		// The piece is on the board at its tile before the operation is recorded, so later checks
		// this step see the tile as taken.
		boardVo.AddPiece(piece);
		// The operation starts one row above the target, so it shows the piece coming in from
		// above. For example, a spawn at (3, 0) moves from (3, -1) to (3, 0).
		result.OperationList.Add(BoardOperationFactory.ProducePieceSpawnOperation(step, piece, column, row - 1, column, row, 0));
		result.PiecesSpawned = true;
	}
}
