/*
 * Turns each board event into a BoardOperationVO through one private builder, so every operation
 * has the same shape: its type, the step it belongs to, a fractional delay within that step, and a
 * payload. The activation time is always the step plus that delay. BoardOperationPlayer uses the
 * step alone to decide when an operation is due, and the activation time to order the due ones.
 * Piece operations share one PieceOperationPayload made by a second helper, whose single Flag
 * field means something different for each type. Other types carry their own payload class or
 * none. The factory holds no fields, so its methods can be called in any order and from any
 * caller.
 */
using System.Collections.Generic;
using Assets.Scripts.Operations;

/// <summary>
/// Makes the board's operations: each of its type, at its step and delay, with the payload its player reads
/// (the payload class of its type where there is one, the piece and tile it concerns for piece operations).
/// </summary>
public class BoardOperationFactory : IBoardOperationFactory
{
	/// <summary>
	/// Single builder behind every public method. ActivationTime is derived rather than passed:
	/// step 3 with stepPercentDelay 0.5 gives 3.5, so once both are due it plays after a step-3
	/// operation with delay 0 (3.0). A negative delay would sort an operation ahead of the
	/// undelayed ones of its step.
	/// </summary>
	private static BoardOperationVO Produce(int step, BoardOperationTypeEnum type, float stepPercentDelay,
		IOperationPayload payload)
	{
		// A new VO is made on each call, so changing one returned operation never affects another.
		// Objects passed in as payload fields are still shared with the caller.
		return new BoardOperationVO
		{
			Type = type,
			Step = step,
			StepPercentDelay = stepPercentDelay,
			ActivationTime = step + stepPercentDelay,
			OperationPayload = payload
		};
	}

	/// <summary>
	/// Builds the payload that the piece operations and the player read. Flag has no fixed meaning:
	/// it takes whatever boolean the calling type needs, such as a valid switch or an immediate
	/// move. Piece is filled only where the caller already holds the BoardPieceVO.
	/// </summary>
	private static PieceOperationPayload Piece(string pieceName, BoardPieceVO piece, int column, int row, bool flag)
	{
		return new PieceOperationPayload { PieceName = pieceName, Piece = piece, Column = column, Row = row,
			Flag = flag };
	}

	/// <summary>
	/// Flag carries isValidSwitch. When the flag is false, the player logs the piece as switched to
	/// the payload's column and row and back. So the target coordinates, not the source ones, must
	/// be the ones that go into the payload.
	/// </summary>
	public BoardOperationVO ProducePieceSwitchOperation(int step, string pieceName, int targetX, int targetY,
		int sourceX, int sourceY, bool isValidSwitch, bool isMainPiece)
	{
		return Produce(step, BoardOperationTypeEnum.PieceSwitch, 0,
			Piece(pieceName, null, targetX, targetY, isValidSwitch));
	}

	/// <summary>
	/// The whole-step delay becomes the fractional delay: step 4 with delay 1 gets activation time
	/// 5.0. The player decides due-ness by Step alone, so this delay orders the move after the
	/// undelayed operations of step 4 rather than holding it until step 5. Flag carries immediate.
	/// </summary>
	public BoardOperationVO ProducePieceMoveOperation(int step, string pieceName, int targetX, int targetY,
		bool immediate, int delay, PieceOperationAnimationStateVO animationStateVo)
	{
		return Produce(step, BoardOperationTypeEnum.PieceMove, delay,
			Piece(pieceName, null, targetX, targetY, immediate));
	}

	/// <summary>
	/// Only the name reaches the payload; column and row stay at 0, so readers must not take a
	/// position from it. The player counts each of these as one removed piece for the current
	/// turn's log line.
	/// </summary>
	public BoardOperationVO ProducePieceRemovedOperation(int step, string pieceName,
		PieceRemoveContextEnum pieceRemoveContext, PieceEffectPayloadVO pieceEffectPayload, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.PieceRemoved, stepPercentDelay,
			Piece(pieceName, null, 0, 0, false));
	}

	/// <summary>
	/// Like a removal, this carries only the piece name, with column and row left at 0.
	/// </summary>
	public BoardOperationVO ProducePieceSettlingOperation(int step, string pieceName, float stepPercentDelay,
		int spawnQueueIndex)
	{
		return Produce(step, BoardOperationTypeEnum.PieceSettling, stepPercentDelay,
			Piece(pieceName, null, 0, 0, false));
	}

	/// <summary>
	/// The piece must not be null, because its Name is read while building the payload and a null
	/// piece throws NullReferenceException. The payload stores the end cell, where the piece lands.
	/// The player counts each of these as one spawned piece.
	/// </summary>
	public BoardOperationVO ProducePieceSpawnOperation(int step, BoardPieceVO piece, int startColumn, int startRow,
		int endColumn, int endRow, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.PieceSpawned, stepPercentDelay,
			Piece(piece.Name, piece, endColumn, endRow, false));
	}

	/// <summary>
	/// The player resets its removed and spawned counters when this plays. With delay 0 its
	/// activation time equals its step. LINQ's OrderBy is stable, so at a tie this plays in
	/// dispatch order. It must therefore be dispatched before the turn's first removal or spawn, or
	/// that removal or spawn is wiped from the count.
	/// </summary>
	public BoardOperationVO ProduceBoardTurnStartOperation(int step)
	{
		return Produce(step, BoardOperationTypeEnum.TurnStart, 0, null);
	}

	/// <summary>
	/// Plays at step + 0. A removal produced at step 5 with delay 0.5 sorts at 5.5, so it would
	/// come after a turn complete at step 5 and be left out of that turn's logged counts. The
	/// player also opens the win floater or finishes the level from here.
	/// </summary>
	public BoardOperationVO ProduceBoardTurnCompleteOperation(int step)
	{
		return Produce(step, BoardOperationTypeEnum.TurnComplete, 0, null);
	}

	/// <summary>
	/// The payload holds only Flag, and the player assigns it straight to
	/// BoardDataModel.InteractionEnabled, so true enables interaction. The player casts the payload
	/// to PieceOperationPayload before reading Flag. Any other payload class would therefore be
	/// null there and throw.
	/// </summary>
	public BoardOperationVO ProduceSetBoardInteractionEnableStateOperation(int step, bool cascadingEndCase)
	{
		return Produce(step, BoardOperationTypeEnum.SetInteractionEnableState, 0,
			new PieceOperationPayload { Flag = cascadingEndCase });
	}

	/// <summary>
	/// The position is read from the piece itself, so its Column and Row must already be set. A
	/// null piece throws.
	/// </summary>
	public BoardOperationVO ProducePieceAddedOperation(int step, BoardPieceVO piece)
	{
		return Produce(step, BoardOperationTypeEnum.PieceAdded, 0,
			Piece(piece.Name, piece, piece.Column, piece.Row, false));
	}

	/// <summary>
	/// Tile additions play at step + 0 and carry no payload.
	/// </summary>
	public BoardOperationVO ProduceTileAddedOperation(int step, BoardTileVO boardTile)
	{
		return Produce(step, BoardOperationTypeEnum.TileAdded, 0, null);
	}

	/// <summary>
	/// Plays at the step plus the given delay, with no payload.
	/// </summary>
	public BoardOperationVO ProduceTileLockBlockerRemovedOperation(int step, BoardPieceVO boardPiece,
		BoardTileVO boardTileVo, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.TileLockBlockerRemoved, stepPercentDelay, null);
	}

	/// <summary>
	/// Only the delay reaches the operation; its activation time is step + delay.
	/// </summary>
	public BoardOperationVO ProduceScoreReceivedOperation(int step, int scoreAmount, int totalScoreAmount,
		int starsAmount, List<int> scoreAmountList, List<Point> scorePositionList, List<PieceColorEnum> scoreColorList,
		List<float> removedPiecesStepDelayPercentList, int cascadeCount, bool starEarned, bool onTopOfHUD, float delay,
		int positionOffset)
	{
		return Produce(step, BoardOperationTypeEnum.ScoreReceived, delay, null);
	}

	/// <summary>
	/// Marks the shuffle as a whole and carries no payload.
	/// </summary>
	public BoardOperationVO ProduceBoardShuffleStartOperation(int step)
	{
		return Produce(step, BoardOperationTypeEnum.BoardShuffleStart, 0, null);
	}

	/// <summary>
	/// The start and end of a shuffled piece both store the end cell. The two operations for one
	/// piece therefore carry the same position and differ only in type.
	/// </summary>
	public BoardOperationVO ProducePieceShuffledEndOperation(int step, string pieceName, int startColumn, int startRow,
		int endColumn, int endRow)
	{
		return Produce(step, BoardOperationTypeEnum.PieceShuffledEnd, 0,
			Piece(pieceName, null, endColumn, endRow, false));
	}

	/// <summary>
	/// Stores the end cell as well, the same as the shuffle's end operation.
	/// </summary>
	public BoardOperationVO ProducePieceShuffledStartOperation(int step, string pieceName, int startColumn,
		int startRow, int endColumn, int endRow)
	{
		return Produce(step, BoardOperationTypeEnum.PieceShuffledStart, 0,
			Piece(pieceName, null, endColumn, endRow, false));
	}

	/// <summary>
	/// Stores the end cell, where the piece went in the merge, rather than the cell it vanished
	/// from.
	/// </summary>
	public BoardOperationVO ProducePieceVanishedInMergeOperation(int step, string pieceName, int startColumn,
		int startRow, int endColumn, int endRow)
	{
		return Produce(step, BoardOperationTypeEnum.PieceVanishedInMerge, 0,
			Piece(pieceName, null, endColumn, endRow, false));
	}

	/// <summary>
	/// The column and row are passed explicitly rather than read from the piece, unlike a piece
	/// addition. The piece must still be non-null for its Name.
	/// </summary>
	public BoardOperationVO ProducePieceMergedOperation(int step, BoardPieceVO piece, int column, int row)
	{
		return Produce(step, BoardOperationTypeEnum.PieceMerged, 0, Piece(piece.Name, piece, column, row, false));
	}

	/// <summary>
	/// The row removal carries no payload. The column removal that follows carries the index and
	/// length in its own payload class.
	/// </summary>
	public BoardOperationVO ProduceRowRemovedOperation(int step, int removedRowIndex, int rowLength)
	{
		return Produce(step, BoardOperationTypeEnum.RowRemoved, 0, null);
	}

	/// <summary>
	/// The removed column's index and length go into the payload's constructor.
	/// </summary>
	public BoardOperationVO ProduceColumnRemovedOperation(int step, int removedColumnIndex, int columnLength)
	{
		return Produce(step, BoardOperationTypeEnum.ColumnRemoved, 0,
			new ColumnRemovedOperationPayload(removedColumnIndex, columnLength));
	}

	/// <summary>
	/// Unlike the shared piece payload, this keeps both the added and the removed piece, the target
	/// cell and the context that caused the addition. All of these come at the given delay.
	/// </summary>
	public BoardOperationVO ProduceGenericPieceAddedOperation(int step, BoardPieceVO addedPiece,
		BoardPieceVO removedPiece, int addedPieceColumn, int addedPieceRow,
		GenericPieceAddedContextEnum genericPieceAddedContext, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.PieceAddedGeneric, stepPercentDelay,
			new GenericPieceAddedOperationPayload
		{
			AddedPiece = addedPiece,
			RemovedPiece = removedPiece,
			AddedPieceColumn = addedPieceColumn,
			AddedPieceRow = addedPieceRow,
			GenericPieceAddedContext = genericPieceAddedContext
		});
	}

	/// <summary>
	/// A color removal is described by three operations of distinct types. Each carries
	/// ColorRemovalName; only this started one has the color, the target and the duration.
	/// </summary>
	public BoardOperationVO ProduceColorRemovalStartedOperation(int step, string colorRemovalName,
		Point originPosition, PieceColorEnum color, Point targetPosition, float duration, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.ColorRemovalStarted, stepPercentDelay,
			new ColorRemovalStartedOperationPayload
		{
			ColorRemovalName = colorRemovalName,
			OriginPosition = originPosition,
			TargetColor = color,
			TargetPosition = targetPosition,
			Duration = duration
		});
	}

	/// <summary>
	/// Always at step + 0. It carries the origin and the list of target positions under the same
	/// name.
	/// </summary>
	public BoardOperationVO ProduceColorRemovalUpdatedBoardOperation(int step, string colorRemovalName,
		Point originPosition, List<Point> targetPositionList)
	{
		return Produce(step, BoardOperationTypeEnum.ColorRemovalUpdated, 0, new ColorRemovalUpdatedOperationPayload
		{
			ColorRemovalName = colorRemovalName,
			OriginPosition = originPosition,
			TargetPositionList = targetPositionList
		});
	}

	/// <summary>
	/// The complete operation carries only the name.
	/// </summary>
	public BoardOperationVO ProduceColorRemovalCompleteBoardOperation(int step, string colorRemovalName)
	{
		return Produce(step, BoardOperationTypeEnum.ColorRemovalComplete, 0,
			new ColorRemovalCompleteOperationPayload { ColorRemovalName = colorRemovalName });
	}

	/// <summary>
	/// Same payload shape as a color removal's start, but in its own class and type, so a player
	/// can tell changes from removals by either.
	/// </summary>
	public BoardOperationVO ProduceColorChangeStartedBoardOperation(int step, string colorChangeName,
		Point originPosition, PieceColorEnum color, Point targetPosition, float duration, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.ColorChangeStarted, stepPercentDelay,
			new ColorChangeStartedOperationPayload
		{
			ColorChangeName = colorChangeName,
			OriginPosition = originPosition,
			TargetColor = color,
			TargetPosition = targetPosition,
			Duration = duration
		});
	}

	/// <summary>
	/// Shares the AnimationEffectCreate type with the line-and-line effect and carries no payload,
	/// so the two look alike in the operation. This one takes a delay: passing
	/// BoardOperationConstants' 0.5 offset at step 7 would give activation time 7.5.
	/// </summary>
	public BoardOperationVO ProduceBombLineAnimationEffectOperation(int step, int column, int row,
		string animationName, PieceColorEnum skin, bool removeRowFirst, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.AnimationEffectCreate, stepPercentDelay, null);
	}

	/// <summary>
	/// Plays at step + 0 with no payload.
	/// </summary>
	public BoardOperationVO ProducePiecesShapedComboBoardOperation(int step, string pieceName1, string pieceName2,
		string comboEffectName, int durationSteps, float pieceConversionSteps)
	{
		return Produce(step, BoardOperationTypeEnum.PiecesShapedCombo, 0, null);
	}

	/// <summary>
	/// The twinkle change plays at the given delay, with no payload.
	/// </summary>
	public BoardOperationVO ProducePieceTwinkleStateChangedBoardOperation(int step, string pieceName, bool twinkling,
		BoardPieceTwinklePayloadVO twinklePayload, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.PieceTwinkleStateChanged, stepPercentDelay, null);
	}

	/// <summary>
	/// Plays at the step plus the given delay, with no payload.
	/// </summary>
	public BoardOperationVO ProduceTargetPieceActivatedBoardOperation(int step, PieceColorEnum pieceColor,
		PieceGroupEnum pieceGroup, BoardPieceVO originPiece, BoardPieceVO targetPiece, int durationSteps,
		BoardPieceVO relatedPiece, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.TargetPieceActivated, stepPercentDelay, null);
	}

	/// <summary>
	/// Same type as the bomb-and-line effect, but always at delay 0.
	/// </summary>
	public BoardOperationVO ProduceLineLineAnimationEffectOperation(int step, int column, int row,
		string animationName, PieceColorEnum skin, bool removeRowFirst)
	{
		return Produce(step, BoardOperationTypeEnum.AnimationEffectCreate, 0, null);
	}

	/// <summary>
	/// Plays at the step plus the given delay, with no payload.
	/// </summary>
	public BoardOperationVO ProduceCheckGoalBoardOperation(int step, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.CheckGoal, stepPercentDelay, null);
	}

	/// <summary>
	/// Always plays at step + 0.
	/// </summary>
	public BoardOperationVO ProduceSetStepDurationBoardOperation(int step, float durationCurrent, float durationDefault)
	{
		return Produce(step, BoardOperationTypeEnum.SetStepDuration, 0, null);
	}

	/// <summary>
	/// The payload constructor takes the piece, the goal objective and the duration in steps. The
	/// operation itself has no delay.
	/// </summary>
	public BoardOperationVO ProduceCollectPieceBoardOperation(int step, BoardPieceVO piece,
		BalancingCollectGoalObjectiveVO objective, float durationSteps)
	{
		return Produce(step, BoardOperationTypeEnum.CollectPieceGoal, 0,
			new PieceCollectGoalOperationPayload(piece, objective, durationSteps));
	}

	/// <summary>
	/// Plays at step + 0 and carries no payload.
	/// </summary>
	public BoardOperationVO ProduceTerminateGameOperation(int step, TerminateGameReasonEnum reason)
	{
		return Produce(step, BoardOperationTypeEnum.TerminateGame, 0, null);
	}

	public BoardOperationVO ProducePowerPieceCreationHighlightAddedOperation(int step,
		PowerPieceCreationHighlightVO powerPieceCreationHighlight)
	{
		return Produce(step, BoardOperationTypeEnum.PowerPieceCreationHighlightAdded, 0, null);
	}

	/// <summary>
	/// Added, removed and updated borders all play at the step plus the given delay, each under its
	/// own type, with no payload.
	/// </summary>
	public BoardOperationVO ProduceHighlightBorderAddedOperation(int step, HighlightBorderVO highlightBorder,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.HighlightBorderAdded, stepPercentDelay, null);
	}

	public BoardOperationVO ProduceHighlightBorderRemovedOperation(int step, HighlightBorderVO highlightBorder,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.HighlightBorderRemoved, stepPercentDelay, null);
	}

	public BoardOperationVO ProduceHighlightBorderUpdatedOperation(int step, HighlightBorderVO highlightBorder,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.HighlightBorderUpdated, stepPercentDelay, null);
	}

	/// <summary>
	/// The stack-layer removal plays at the step plus the given delay.
	/// </summary>
	public BoardOperationVO ProduceRemovePieceStackOperation(int step, BoardPieceVO boardPiece, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.PieceRemoveStackLayer, stepPercentDelay, null);
	}

	/// <summary>
	/// Tile layers are added and removed at the given delay, each under its own type.
	/// </summary>
	public BoardOperationVO ProduceTileLayerAddedOperation(int step, BoardTileLayerVO tileLayerVO,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.TileLayerAdded, stepPercentDelay, null);
	}

	public BoardOperationVO ProduceTileLayerRemovedOperation(int step, BoardTileLayerVO tileLayerVO,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.TileLayerRemoved, stepPercentDelay, null);
	}

	/// <summary>
	/// The hidden object is wrapped in the added payload through its constructor.
	/// </summary>
	public BoardOperationVO ProduceHiddenObjectAddedOperation(int step, BoardHiddenObjectVO hiddenObject,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.HiddenObjectAdded, stepPercentDelay,
			new HiddenObjectAddedOperationPayloadVO(hiddenObject));
	}

	/// <summary>
	/// Removal uses its own payload class, so added and removed differ by both type and payload.
	/// </summary>
	public BoardOperationVO ProduceHiddenObjectRemovedOperation(int step, BoardHiddenObjectVO hiddenObject,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.HiddenObjectRemoved, stepPercentDelay,
			new HiddenObjectRemovedOperationPayloadVO(hiddenObject));
	}

	/// <summary>
	/// Like the piece collect goal, this one plays at delay 0 with the object, objective and
	/// duration in its payload.
	/// </summary>
	public BoardOperationVO ProduceHiddenObjectCollectGoalOperation(int step, BoardHiddenObjectVO hiddenObject,
		BalancingCollectGoalObjectiveVO objective, float durationSteps)
	{
		return Produce(step, BoardOperationTypeEnum.HiddenObjectCollectGoal, 0,
			new HiddenObjectCollectGoalOperationPayload(hiddenObject, objective, durationSteps));
	}

	public BoardOperationVO ProduceSwitchFeedbackAddedOperation(int step,
		BalancingSwitchFeedbackMessageVO switchFeedbackMessageVo)
	{
		return Produce(step, BoardOperationTypeEnum.SwitchFeedbackAdded, 0, null);
	}

	/// <summary>
	/// Play and stop of audio differ only by type, and each uses the given delay.
	/// </summary>
	public BoardOperationVO ProducePlayAudioBoardOperation(int step, string soundName, float stepPercentDelay,
		float loopSteps)
	{
		return Produce(step, BoardOperationTypeEnum.PlayAudio, stepPercentDelay, null);
	}

	public BoardOperationVO ProduceStopAudioBoardOperation(int step, string soundName, float stepPercentDelay,
		float loopSteps)
	{
		return Produce(step, BoardOperationTypeEnum.StopAudio, stepPercentDelay, null);
	}

	/// <summary>
	/// Color change and color remove activations use the same payload class around the origin
	/// piece, so only the type tells them apart.
	/// </summary>
	public BoardOperationVO ProduceActivateColorChangePieceBoardOperation(int step, BoardPieceVO originPiece,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.ActivateColorChangePiece, stepPercentDelay,
			new ActivatePieceOperationPayloadVO(originPiece));
	}

	public BoardOperationVO ProduceActivateColorRemovePieceBoardOperation(int step, BoardPieceVO originPiece,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.ActivateColorRemovePiece, stepPercentDelay,
			new ActivatePieceOperationPayloadVO(originPiece));
	}

	/// <summary>
	/// Shade is added and removed under separate types, at the given delay.
	/// </summary>
	public BoardOperationVO ProduceAddTilesShadeOperation(int step, List<BoardPositionVO> positionList,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.AddTilesShade, stepPercentDelay, null);
	}

	public BoardOperationVO ProduceRemoveTilesShadeOperation(int step, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.RemoveTilesShade, stepPercentDelay, null);
	}

	/// <summary>
	/// Plays at the step plus the given delay, with no payload.
	/// </summary>
	public BoardOperationVO ProducePlayBoosterAnimationOperation(int step, BoosterTypeEnum boosterType,
		int originColumn, int originRow, List<BoardPositionVO> affectedTilePositionList, List<float> affectedDelayList,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.PlayBoosterAnimationOperation, stepPercentDelay, null);
	}

	public BoardOperationVO ProduceSetTilePaintedStateOperation(int step, string tileName, bool painted,
		BoardTilePaintPayloadVO tilePaintPayload, string animationName, string skin, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.SetTilePaintedState, stepPercentDelay, null);
	}

	/// <summary>
	/// Plays at the step plus the given delay, with no payload.
	/// </summary>
	public BoardOperationVO ProduceActiveJamAmountChange(int step, int column, int row, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.ActiveJamAmountChange, stepPercentDelay, null);
	}

	public BoardOperationVO ProduceSetMovesMadeOperation(int step, int movesMade, bool applyConnectionAnimation,
		int targetColumn, int targetRow, int durationSteps, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.SetMovesMade, stepPercentDelay, null);
	}

	/// <summary>
	/// The payload holds both the piece and its tile.
	/// </summary>
	public BoardOperationVO ProduceMoleRemovedBoardOperation(int step, BoardPieceVO pieceVo, BoardTileVO boardTileVo,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.MoleRemovedOperation, stepPercentDelay,
			new MoleRemovedOperationPayloadVO(pieceVo, boardTileVo));
	}

	public BoardOperationVO ProducePlayGenericBoardAnimationOperation(int step,
		GenericBoardAnimationVO genericBoardAnimationVo, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.PlayGenericBoardAnimation, stepPercentDelay, null);
	}

	/// <summary>
	/// Uses the shared piece payload with the name and cell given, and Flag false.
	/// </summary>
	public BoardOperationVO ProduceLastHurrayPieceConvertedOperation(int step, string pieceName, int column, int row,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.LastHurrayPieceConverted, stepPercentDelay,
			Piece(pieceName, null, column, row, false));
	}

	/// <summary>
	/// Plays at the step plus the given delay, with no payload.
	/// </summary>
	public BoardOperationVO ProducePieceBounceOperation(int step, string pieceName, BoardDirectionEnum bounceDirection,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.PieceBounce, stepPercentDelay, null);
	}

	public BoardOperationVO ProduceTileBoarderHighlightStateChangedOperation(int step, BoardTileVO tileVo,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.TileBorderHighlightStateChange, stepPercentDelay, null);
	}

	public BoardOperationVO ProduceTileColorChangedOperation(int step, BoardTileVO tileVo, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.TileColorChanged, stepPercentDelay, null);
	}

	/// <summary>
	/// Pattern highlights are added and removed under separate types, at the given delay.
	/// </summary>
	public BoardOperationVO ProducePatternHighlightAddedOperation(int step, PatternHighlightVO patternHighlightVo,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.PatternHighlightAdded, stepPercentDelay, null);
	}

	public BoardOperationVO ProducePatternHighlightRemovedOperation(int step, PatternHighlightVO patternHighlightVo,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.PatternHighlightRemoved, stepPercentDelay, null);
	}

	/// <summary>
	/// Attached lockers are added, removed and replaced under three types, each at the given delay.
	/// </summary>
	public BoardOperationVO ProducePieceAttachedLockerAddedBoardOperation(int step,
		PieceAttachedLockerVO pieceAttachedLockerVo, string pieceName, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.PieceAttachedLockerAdded, stepPercentDelay, null);
	}

	public BoardOperationVO ProducePieceAttachedLockerRemovedOperation(int step, string pieceAttachedLockerName,
		string pieceName, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.PieceAttachedLockerRemoved, stepPercentDelay, null);
	}

	public BoardOperationVO ProducePieceAttachedLockerReplacedOperation(int step, string pieceAttachedLockerNameOld,
		PieceAttachedLockerVO pieceAttachedLockerVo, string pieceName, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.PieceAttachedLockerReplaced, stepPercentDelay, null);
	}

	/// <summary>
	/// Conversion start and complete differ only by type, and each uses the given delay.
	/// </summary>
	public BoardOperationVO ProduceLastHurrayPowerPieceConversionStartedOperation(int step, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.LastHurrayPowerPieceConversionStarted, stepPercentDelay, null);
	}

	public BoardOperationVO ProduceLastHurrayPowerPieceConversionCompleteOperation(int step, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.LastHurrayPowerPieceConversionComplete, stepPercentDelay, null);
	}

	public BoardOperationVO ProduceTileNeighbourShadeChangedOperation(int step, string tileName,
		bool neighbourShadeLeft, bool neighbourShadeTop, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.TileNeighbourShadeChanged, stepPercentDelay, null);
	}

	/// <summary>
	/// Tile clouds are added and removed under separate types.
	/// </summary>
	public BoardOperationVO ProduceTileCloudAddedOperation(int step, string tileCloudName, BoardTileVO boardTileVo,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.TileCloudAdded, stepPercentDelay, null);
	}

	public BoardOperationVO ProduceTileCloudRemovedOperation(int step, string tileCloudName, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.TileCloudRemoved, stepPercentDelay, null);
	}

	/// <summary>
	/// Reveal hints are added and removed under separate types.
	/// </summary>
	public BoardOperationVO ProduceRevealPatternHintAddedOperation(int step, RevealPatternHintVO revealPatternHintVo,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.RevealPatternHintAdded, stepPercentDelay, null);
	}

	public BoardOperationVO ProduceRevealPatternHintRemovedOperation(int step, RevealPatternHintVO revealPatternHintVo,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.RevealPatternHintRemoved, stepPercentDelay, null);
	}

	/// <summary>
	/// Switch hints are added and removed under separate types, each at the given delay.
	/// </summary>
	public BoardOperationVO ProducePowerPieceCreationSwitchHintAddedOperation(int step, BoardSwitchHintVO switchHintVo,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.PowerPieceCreationSwitchHintAdded, stepPercentDelay, null);
	}

	public BoardOperationVO ProducePowerPieceCreationSwitchHintRemovedOperation(int step,
		BoardSwitchHintVO switchHintVo, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.PowerPieceCreationSwitchHintRemoved, stepPercentDelay, null);
	}

	/// <summary>
	/// Placement start and complete are paired only by their types.
	/// </summary>
	public BoardOperationVO ProducePatternPlacementStartOperation(int step, PatternPlacementVO patternPlacementVo,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.PatternPlacementStart, stepPercentDelay, null);
	}

	public BoardOperationVO ProducePatterPlacementEndOperation(int step, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.PatternPlacementComplete, stepPercentDelay, null);
	}

	/// <summary>
	/// Selection by a creature plays at the step plus the given delay.
	/// </summary>
	public BoardOperationVO ProducePieceSelectedByCreatureOperation(int step, int column, int row,
		PieceColorEnum pieceColor, bool removalCase, bool idleConversionCase, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.PieceSelectedByCreature, stepPercentDelay, null);
	}

	public BoardOperationVO ProducePieceRemovedByCreatureOperation(int step, int column, int row,
		PieceColorEnum pieceColor, float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.PieceRemovedByCreature, stepPercentDelay, null);
	}

	/// <summary>
	/// Plays at the step plus the given delay, with no payload.
	/// </summary>
	public BoardOperationVO ProduceJamCreatedBoardOperation(int step, string tileName, int column, int row,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.JamCreated, stepPercentDelay, null);
	}

	/// <summary>
	/// Produces the CollectetPieceCountUpdated type at the given delay.
	/// </summary>
	public BoardOperationVO ProduceCollectPieceCountUpdateOperation(int step,
		BalancingCollectGoalObjectiveVO objective, bool isObjectiveDone, int currentCollectedCount,
		float stepPercentDelay)
	{
		return Produce(step, BoardOperationTypeEnum.CollectetPieceCountUpdated, stepPercentDelay, null);
	}

	/// <summary>
	/// Always plays at step + 0 and carries no payload.
	/// </summary>
	public BoardOperationVO ProduceSetGoalCompletedBoardOperation(int step, AbstractBoardGoalVO currentGoal,
		bool currentGoalCompleted)
	{
		return Produce(step, BoardOperationTypeEnum.SetGoalCompleted, 0, null);
	}
}
