using mergerPlay.Scripts.Balancing;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using com.elroria.cyleNor;

/// <summary>
/// Creates <see cref="BoardPieceVO"/> instances
/// </summary>
public class BoardPieceFactory : IBoardPieceFactory
{

	#region Fields

	/// <summary>
	/// Limits the extra draws in GetGeneratedBalancingPieceVo. The first draw is not counted, so up
	/// to 11 ids are tried per tile.
	/// </summary>
	private const int PieceGeneratingAttemptsMax = 10;

	/// <summary>
	/// Stack state of the predefined piece for the tile being filled. GetPredefinedBalancingPieceVo
	/// resets it for every tile, and ProducePieces reads it right after. The two calls must stay in
	/// that order.
	/// </summary>
	private PieceStackStateVO _boardPieceStackState;

	#endregion

	#region Injections

	[Inject]
	public BoardBalancingModel BoardBalancingModel { get; set; }

	[Inject]
	public BoardDataModel BoardDataModel { get; set; }

	[Inject]
	public IBoardPieceFillCalculator BoardPieceFillCalculator { get; set; }

	[Inject]
	public IBoardFlagFillCalculator BoardFlagFillCalculator { get; set; }

	[Inject]
	public IBoardPieceAttachedLockerFillCalculator BoardPieceAttachedLockerFillCalculator { get; set; }

	[Inject]
	public IBoardPieceFillValidationCalculator BoardPieceFillValidationCalculator { get; set; }

	[Inject]
	public IPieceAttachedLockerFactory PieceAttachedLockerFactory { get; set; }

	#endregion

	#region Construction

	public BoardPieceFactory()
	{
	}

	#endregion

	#region IBoardPieceFactory implementation
	/// <summary>
	/// Fills every empty tile in the area that can hold a piece, column by column and top to
	/// bottom. Left and Top are inclusive; Right and Bottom are exclusive. A predefined piece takes
	/// priority over a generated one. A tile that already holds a piece is skipped with a warning,
	/// so running again over the same area adds nothing there.
	/// </summary>
	public List<BoardPieceVO> ProducePieces(int step, BoardVO boardVo, BoardSettingsVO boardSettings, BoardAreaVO boardArea)
	{
		List<BoardPieceVO> result = new List<BoardPieceVO>();
		// Init must come before every GetNextPieceId and UsePieceId call in this pass.
		BoardPieceFillCalculator.Init(boardVo, BoardBalancingModel.BalancingBoard.BoardSettings.FillSettings);
		BoardPieceVO pieceAtTile;

		//fill spaces one by one
		for (int column = boardArea.Left; column < boardArea.Right; column++)
		{
			for (int row = boardArea.Top; row < boardArea.Bottom; row++)
			{
				BoardTileVO tileAt = boardVo.GetTileAt(column, row);

				if (tileAt == null || !BoardHelper.CanTileContainPiece(tileAt))
				{ // no tile at this position or it doesn't support pieces
					continue;
				}
				pieceAtTile = boardVo.GetPieceAtTile(column, row);
				if (pieceAtTile != null)
				{
					CyleNor.LogWarning ("Pieces fill overlap at " + column + " " + row, LogMessageType.OPERATIONS);
					continue;
				}

				BalancingPieceVO balancingPieceVo = GetPredefinedBalancingPieceVo(column, row, boardVo);
				bool isPredefinedPiece;

				if (balancingPieceVo != null)
				{
					isPredefinedPiece = true;
				}
				else
				{
					isPredefinedPiece = false;

					balancingPieceVo = GetGeneratedBalancingPieceVo(column, row, tileAt, boardVo);
				}

				if (balancingPieceVo != null)
				{
					// Records the chosen id at this position before the next tile is drawn, so
					// later draws see it.
					BoardPieceFillCalculator.UsePieceId(balancingPieceVo.Id, column, row);
					// GetPredefinedBalancingPieceVo set _boardPieceStackState for this tile. It is
					// null for generated pieces.
					pieceAtTile = ProducePiece(step, balancingPieceVo, column, row, isPredefinedPiece, _boardPieceStackState);

					result.Add(pieceAtTile);
				}
				else
				{
					CyleNor.LogWarning("Couldn't create a piece for tile " + column + " " + row + "!", LogMessageType.OPERATIONS);
				}
			}
		}

		return result;
	}


	/// <summary>
	/// Produces one piece
	/// </summary>
	/// <param name="step"></param>
	/// <param name="balancingPiece"></param>
	/// <param name="column"></param>
	/// <param name="row"></param>
	/// <param name="predefinedOnStep"></param>
	/// <returns></returns>
	public BoardPieceVO ProducePiece(int step, BalancingPieceVO balancingPiece, int column, int row, bool predefinedOnStep = true, PieceStackStateVO boardPieceStackState = null)
	{
		BoardPieceVO nextPiece = new BoardPieceVO();
		nextPiece.BalancingPieceVo = balancingPiece;

		nextPiece.X = column;
		// Rows count downward and Y counts upward, so row 3 gives Y = -3.
		nextPiece.Y = -row;

		nextPiece.Column = column;
		nextPiece.Row = row;

		nextPiece.CreatedAtStep = step;
		nextPiece.PredefinedOnLevel = predefinedOnStep;
		nextPiece.PieceStackState = boardPieceStackState;

		// Blocker pieces appear without a spawn animation.
		nextPiece.PlaySpawnAnimation = ! nextPiece.BalancingPieceVo.IsBlockerPiece();

		return nextPiece;
	}

	/// <summary>
	/// Gives each piece in the area the tile's predefined flag, or a generated one if there is
	/// none. Tiles without a piece still use up a flag but get nothing assigned, so pieces must
	/// exist first. Does nothing when the level has no board properties.
	/// </summary>
	public void ProduceFlags(int step, BoardVO boardVo, BoardAreaVO boardArea)
	{
		if (boardVo.BalancingVo.BoardProperties == null)
		{
			return;
		}

		BoardFlagFillCalculator.Init(boardVo, BoardDataModel.BalancingBoard.BoardSettings.FillSettings);
		BoardPieceVO pieceAtTile;

		//fill spaces one by one
		for (int column = boardArea.Left; column < boardArea.Right; column++)
		{
			for (int row = boardArea.Top; row < boardArea.Bottom; row++)
			{
				BoardTileVO tileAt = boardVo.GetTileAt(column, row);

				if (tileAt == null || !BoardHelper.CanTileContainPiece(tileAt))
				{ // no tile at this position or it doesn't support pieces
					continue;
				}

				PieceFlagEnum flagEnum = GetPredefinedPieceFlag(column, row, boardVo);
				if (flagEnum == PieceFlagEnum.None)
				{
					flagEnum = GetGeneratedPieceFlag(column, row);
				}

				//update flag list
				BoardFlagFillCalculator.UseFlag(flagEnum, column, row);

				//set flag to piece
				pieceAtTile = boardVo.GetPieceAtTile(column, row);
				if (pieceAtTile != null)
				{
					pieceAtTile.Flag = flagEnum;
				}
			}
		}
	}

	/// <summary>
	/// Produce piece attachment elements
	/// </summary>
	/// <param name="step"></param>
	/// <param name="boardVo"></param>
	/// <param name="boardArea"></param>
	public void ProducePieceAttachedLockers(int step, BoardVO boardVo, BoardAreaVO boardArea)
	{
		// Walks the board's piece list, so it reaches only pieces already produced; run it after
		// ProducePieces. Skips the whole pass when the level has no board properties.
		if (boardVo.BalancingVo.BoardProperties == null)
		{
			return;
		}

		BoardPieceAttachedLockerFillCalculator.Init(boardVo, boardVo.BalancingVo.BoardSettings.FillSettings);
		BoardPieceVO pieceAtTile;

		//strict fill of contained elements into parent
		for (int i = 0; i < boardVo.PieceList.Count; i++)
		{
			pieceAtTile = boardVo.PieceList[i];
			if (boardArea.Contains(pieceAtTile.Column, pieceAtTile.Row))
			{

				int lockerId = GetPredefinedPieceAttachedLockerId(pieceAtTile.Column, pieceAtTile.Row, boardVo);
				if (lockerId < 0)
				{
					// A negative id means no predefined locker, so the fill calculator picks one.
					lockerId = BoardPieceAttachedLockerFillCalculator.GetNextPieceAttachedLockerId(pieceAtTile.Column, pieceAtTile.Row);
				}

				// A locker id may name a piece stack. The stack's first entry then becomes the
				// locker id, and the stack goes with the locker. An empty stack keeps the id as it
				// is and attaches no stack.
				BalancingPieceStackVO pieceStackVo = BoardBalancingModel.GetPieceStackConfigurationById(lockerId);
				if (pieceStackVo != null)
				{
					if (pieceStackVo.PieceIdList.Count > 0)
					{
						lockerId = pieceStackVo.PieceIdList [ 0 ];
					}
					else
					{
						//Special case for phantom empty layer (empty layers)
						pieceStackVo = null;
					}
				}

				// An id that resolves to no locker leaves the piece without one.
				BalancingPieceAttachedLockerVO attachedLockerVo = BoardBalancingModel.GetPieceAttachedLockerById(lockerId);
				if (attachedLockerVo != null)
				{
					PieceAttachedLockerVO lockerVo = PieceAttachedLockerFactory.ProducePieceAttachedLocker(attachedLockerVo, pieceStackVo, 0);
					pieceAtTile.AttachLocker(lockerVo);
				}
			}
		}
	}

	#endregion


	#region methods
	/// <summary>
	/// Gets a generated balancing piece configuration for a position, retrying a limited number of times until the fill is valid
	/// </summary>
	/// <param name="column"></param>
	/// <param name="row"></param>
	/// <param name="boardTileVo"></param>
	/// <param name="boardVo"></param>
	/// <returns></returns>
	private BalancingPieceVO GetGeneratedBalancingPieceVo(int column, int row, BoardTileVO boardTileVo, BoardVO boardVo)
	{
		BalancingPieceVO balancingPieceVo = null;

		if (boardTileVo != null && BoardHelper.CanTileContainPiece(boardTileVo))
		{
			// When the retries run out, the last drawn id is kept even if it is still invalid.
			int loopCounter = 0;
			int nextPieceId = BoardPieceFillCalculator.GetNextPieceId(column, row);
			while (!BoardPieceFillValidationCalculator.IsPieceFillValid(column, row, nextPieceId, boardVo)
				&& loopCounter < PieceGeneratingAttemptsMax)
			{
				loopCounter++;
				nextPieceId = BoardPieceFillCalculator.GetNextPieceId(column, row);
			}

			balancingPieceVo = BoardBalancingModel.GetBalancingPieceById(nextPieceId);
		}

		return balancingPieceVo;
	}

	private PieceFlagEnum GetGeneratedPieceFlag(int column, int row)
	{
		return BoardFlagFillCalculator.GetNextFlag(column, row);
	}

	/// <summary>
	/// Gets the balancing piece configuration for a position respecting predefined tiles
	/// </summary>
	/// <param name="column"></param>
	/// <param name="row"></param>
	/// <param name="boardVo"></param>
	/// <returns></returns>
	private BalancingPieceVO GetPredefinedBalancingPieceVo(int column, int row, BoardVO boardVo)
	{
		int index = BoardHelper.BoardMetrics.FromPositionToIndex(column, row);
		// A position past the end of the predefined list counts as having no predefined piece
		// (-1).
		int pieceId = boardVo.BalancingVo.PredefinedPieceIds.Count > index ? boardVo.BalancingVo.PredefinedPieceIds[index] : -1;

		BalancingPieceVO balancingPieceVo = BoardBalancingModel.GetBalancingPieceById(pieceId);

		// must be reset now to make sure getNextPieceId has to check stack for limits
		_boardPieceStackState = null;

		if (balancingPieceVo == null)
		{
			//check for category pieces
			BalancingPieceFillCategoryVO fillCatVo = boardVo.BalancingVo.GetCategoryById(pieceId);
			if (fillCatVo != null)
			{
				pieceId = fillCatVo.GetPieceIdBySeedIndex(BoardDataModel.CategorySeedIndex);
				balancingPieceVo = BoardBalancingModel.GetBalancingPieceById(pieceId);
			}
		}

		// If still unresolved, try a stack: the level settings first, then the balancing model.
		// The stack's first piece is placed.
		if (balancingPieceVo == null)
		{
			//check for piece stack; the first piece of the stack is used
			BalancingPieceStackVO stack = boardVo.BalancingVo.BoardSettings.GetStackConfigurationById(pieceId);
			stack = stack != null ? stack : BoardBalancingModel.GetPieceStackConfigurationById(pieceId);
			if (stack != null)
			{
				_boardPieceStackState = new PieceStackStateVO(stack);
				balancingPieceVo = BoardBalancingModel.GetBalancingPieceById(_boardPieceStackState.PieceIdList[0]);
			}
		}

		return balancingPieceVo;
	}

	private PieceFlagEnum GetPredefinedPieceFlag(int column, int row, BoardVO boardVo)
	{
		if (boardVo.BalancingVo.BoardProperties == null)
		{
			return PieceFlagEnum.None;
		}

		PieceFlagEnum result = PieceFlagEnum.None;
		BalancingTilePropertiesVO tileProperties = boardVo.BalancingVo.BoardProperties.GetTilePropertiesAt(column, row);
		if (tileProperties != null && tileProperties.Flag != PieceFlagEnum.None)
		{
			result = tileProperties.Flag;
		}

		return result;
	}

	/// <summary>
	/// Gets the predefined attached locker id for a position, or -1 if none is set
	/// </summary>
	/// <param name="column"></param>
	/// <param name="row"></param>
	/// <param name="boardVo"></param>
	/// <returns></returns>
	private int GetPredefinedPieceAttachedLockerId(int column, int row, BoardVO boardVo)
	{
		// Callers check BoardProperties for null before calling this.
		BalancingTilePropertiesVO tileProperties = boardVo.BalancingVo.BoardProperties.GetTilePropertiesAt(column, row);

		int result = tileProperties != null ? tileProperties.PieceAttachedLockerId : -1;
		return result;
	}

	#endregion
}
