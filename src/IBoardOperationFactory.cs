/*
 * Creates each BoardOperationVO that describes a change on or around the board: piece moves,
 * removals, spawns and effects, highlights, hints, audio, goals and interaction state. Every
 * method takes the step first. Many take a stepPercentDelay, which defaults to 0 in most of them
 * and is required in a few. Operations refer to existing pieces, tiles, effects or sounds by name
 * where the signature asks for a string, and carry the value object where it asks for one.
 */
using System.Collections.Generic;

public interface IBoardOperationFactory
    {
        /// <summary>
        /// The target cell comes before the source cell, so the arguments run targetX, targetY,
        /// sourceX, sourceY.
        /// </summary>
        BoardOperationVO ProducePieceSwitchOperation(int step, string pieceName, int targetX, int targetY, int sourceX, int sourceY, bool isValidSwitch, bool isMainPiece);
        /// <summary>
        /// Only step, name and target are required; immediate is false, delay 0 and
        /// animationStateVo null unless given, and delay here is an int, not the float
        /// stepPercentDelay used elsewhere.
        /// </summary>
        BoardOperationVO ProducePieceMoveOperation(int step, string pieceName, int targetX, int targetY, bool immediate = false, int delay = 0, PieceOperationAnimationStateVO animationStateVo = null);
		/// <summary>
		/// Removal carries a context enum and an effect payload; its stepPercentDelay is optional,
		/// unlike in settling and spawning below.
		/// </summary>
		BoardOperationVO ProducePieceRemovedOperation(int step, string pieceName, PieceRemoveContextEnum pieceRemoveContext, PieceEffectPayloadVO pieceEffectPayload, float stepPercentDelay = 0);
		/// <summary>
		/// The settling piece is given by name with its spawnQueueIndex, and stepPercentDelay has
		/// no default.
		/// </summary>
		BoardOperationVO ProducePieceSettlingOperation(int step, string pieceName, float stepPercentDelay, int spawnQueueIndex);
        /// <summary>
        /// Takes the piece object, not its name, with start and end cells given column before row.
        /// </summary>
        BoardOperationVO ProducePieceSpawnOperation(int step, BoardPieceVO piece, int startColumn, int startRow, int endColumn, int endRow, float stepPercentDelay);
		BoardOperationVO ProduceBoardTurnStartOperation(int step);
		BoardOperationVO ProduceBoardTurnCompleteOperation(int step);
		/// <summary>
		/// cascadingEndCase is the only value besides the step.
		/// </summary>
		BoardOperationVO ProduceSetBoardInteractionEnableStateOperation(int step, bool cascadingEndCase);
		BoardOperationVO ProducePieceAddedOperation(int step, BoardPieceVO piece);
		BoardOperationVO ProduceTileAddedOperation(int step, BoardTileVO boardTile);

		/// <summary>
		/// Takes both the piece and the tile, and the stepPercentDelay is required.
		/// </summary>
		BoardOperationVO ProduceTileLockBlockerRemovedOperation(int step, BoardPieceVO boardPiece,
			BoardTileVO boardTileVo, float stepPercentDelay);
		/// <summary>
		/// Takes lists of amounts, positions, colors and removal step delays; cascadeCount,
		/// starEarned and onTopOfHUD are required, while delay and positionOffset default to 0.
		/// </summary>
		BoardOperationVO ProduceScoreReceivedOperation(int step, int scoreAmount, int totalScoreAmount, int starsAmount, List<int> scoreAmountList, List<Point> scorePositionList, List<PieceColorEnum> scoreColorList, List<float> removedPiecesStepDelayPercentList, int cascadeCount, bool starEarned, bool onTopOfHUD, float delay = 0, int positionOffset = 0);
		/// <summary>
		/// Shuffle start takes only the step, while the per-piece shuffle operations take start and
		/// end cells, column before row.
		/// </summary>
		BoardOperationVO ProduceBoardShuffleStartOperation(int step);
		BoardOperationVO ProducePieceShuffledEndOperation(int step, string pieceName, int startColumn, int startRow, int endColumn, int endRow);
		BoardOperationVO ProducePieceShuffledStartOperation(int step, string pieceName, int startColumn, int startRow, int endColumn, int endRow);
		/// <summary>
		/// A piece that vanishes in a merge has start and end cells; the merged piece is passed as
		/// an object with one cell in the next method.
		/// </summary>
		BoardOperationVO ProducePieceVanishedInMergeOperation(int step, string pieceName, int startColumn, int startRow, int endColumn, int endRow);
		BoardOperationVO ProducePieceMergedOperation(int step, BoardPieceVO piece, int column, int row);
		/// <summary>
		/// Row and column removal take the line index and its length.
		/// </summary>
		BoardOperationVO ProduceRowRemovedOperation(int step, int removedRowIndex, int rowLength);
		BoardOperationVO ProduceColumnRemovedOperation(int step, int removedColumnIndex, int columnLength);
		/// <summary>
		/// Carries the added and the removed piece, the added piece's cell and the context giving
		/// why it was added.
		/// </summary>
		BoardOperationVO ProduceGenericPieceAddedOperation(int step, BoardPieceVO addedPiece, BoardPieceVO removedPiece, int addedPieceColumn, int addedPieceRow, GenericPieceAddedContextEnum genericPieceAddedContext, float stepPercentDelay = 0);
		/// <summary>
		/// Color removal is named and has started, updated and complete operations; the start has
		/// origin, color, target, duration and a required delay, the update a list of targets.
		/// </summary>
		BoardOperationVO ProduceColorRemovalStartedOperation(int step, string colorRemovalName, Point originPosition, PieceColorEnum color, Point targetPosition, float duration, float stepPercentDelay);
		BoardOperationVO ProduceColorRemovalUpdatedBoardOperation(int step, string colorRemovalName, Point originPosition, List<Point> targetPositionList);
		BoardOperationVO ProduceColorRemovalCompleteBoardOperation(int step, string colorRemovalName);
		/// <summary>
		/// Color change start takes the same arguments as color removal start.
		/// </summary>
		BoardOperationVO ProduceColorChangeStartedBoardOperation(int step, string colorChangeName, Point originPosition, PieceColorEnum color, Point targetPosition, float duration, float stepPercentDelay);
		/// <summary>
		/// Bomb line and line line animations share arguments, but only the bomb line one takes an
		/// optional stepPercentDelay.
		/// </summary>
		BoardOperationVO ProduceBombLineAnimationEffectOperation(int step, int column, int row, string animationName, PieceColorEnum skin, bool removeRowFirst, float stepPercentDelay = 0);
		/// <summary>
		/// durationSteps is an int while pieceConversionSteps is a float.
		/// </summary>
		BoardOperationVO ProducePiecesShapedComboBoardOperation(int step, string pieceName1, string pieceName2, string comboEffectName, int durationSteps, float pieceConversionSteps);
		/// <summary>
		/// twinkling gives the new state, with a payload for it.
		/// </summary>
		BoardOperationVO ProducePieceTwinkleStateChangedBoardOperation(int step, string pieceName, bool twinkling, BoardPieceTwinklePayloadVO twinklePayload, float stepPercentDelay = 0);
		/// <summary>
		/// Takes the origin, target and related piece objects, a color and a group, and a whole
		/// number of duration steps.
		/// </summary>
		BoardOperationVO ProduceTargetPieceActivatedBoardOperation(int step, PieceColorEnum pieceColor, PieceGroupEnum pieceGroup, BoardPieceVO originPiece, BoardPieceVO targetPiece, int durationSteps, BoardPieceVO relatedPiece, float stepPercentDelay = 0);
		BoardOperationVO ProduceLineLineAnimationEffectOperation(int step, int column, int row, string animationName, PieceColorEnum skin, bool removeRowFirst);
		BoardOperationVO ProduceCheckGoalBoardOperation(int step, float stepPercentDelay = 0);
		/// <summary>
		/// Passes both the current and the default step duration.
		/// </summary>
		BoardOperationVO ProduceSetStepDurationBoardOperation(int step, float durationCurrent, float durationDefault);
		/// <summary>
		/// Here durationSteps is a float that defaults to 0.
		/// </summary>
		BoardOperationVO ProduceCollectPieceBoardOperation(int step, BoardPieceVO piece, BalancingCollectGoalObjectiveVO objective, float durationSteps = 0);
		BoardOperationVO ProduceTerminateGameOperation(int step, TerminateGameReasonEnum reason);
		/// <summary>
		/// Power piece creation highlight takes no delay, unlike the border highlights below.
		/// </summary>
		BoardOperationVO ProducePowerPieceCreationHighlightAddedOperation(int step,
			PowerPieceCreationHighlightVO powerPieceCreationHighlight);

	    /// <summary>
	    /// Border highlights have added, removed and updated operations on the same value object.
	    /// </summary>
	    BoardOperationVO ProduceHighlightBorderAddedOperation(int step, HighlightBorderVO highlightBorder, float stepPercentDelay = 0);
	    BoardOperationVO ProduceHighlightBorderRemovedOperation(int step, HighlightBorderVO highlightBorder, float stepPercentDelay = 0);
	    BoardOperationVO ProduceHighlightBorderUpdatedOperation(int step, HighlightBorderVO highlightBorder, float stepPercentDelay = 0);

        /// <summary>
        /// Stack removal takes the piece and a required delay.
        /// </summary>
        BoardOperationVO ProduceRemovePieceStackOperation(int step, BoardPieceVO boardPiece, float stepPercentDelay);
        /// <summary>
        /// Tile layers and hidden objects have matching added and removed operations with an
        /// optional delay.
        /// </summary>
        BoardOperationVO ProduceTileLayerAddedOperation(int step, BoardTileLayerVO tileLayerVO, float stepPercentDelay = 0);
        BoardOperationVO ProduceTileLayerRemovedOperation(int step, BoardTileLayerVO tileLayerVO, float stepPercentDelay = 0);

        BoardOperationVO ProduceHiddenObjectAddedOperation(int step, BoardHiddenObjectVO hiddenObject, float stepPercentDelay = 0);
        BoardOperationVO ProduceHiddenObjectRemovedOperation(int step, BoardHiddenObjectVO hiddenObject, float stepPercentDelay = 0);
        /// <summary>
        /// Pairs the hidden object with a collect goal objective and a required float
        /// durationSteps.
        /// </summary>
        BoardOperationVO ProduceHiddenObjectCollectGoalOperation(int step, BoardHiddenObjectVO hiddenObject, BalancingCollectGoalObjectiveVO objective, float durationSteps);

		/// <summary>
		/// Switch feedback takes the message object and no delay.
		/// </summary>
		BoardOperationVO ProduceSwitchFeedbackAddedOperation(int step, BalancingSwitchFeedbackMessageVO switchFeedbackMessageVo);

        /// <summary>
        /// Play and stop audio share arguments: a sound name, an optional delay and loopSteps, both
        /// 0 by default.
        /// </summary>
        BoardOperationVO ProducePlayAudioBoardOperation(int step, string soundName, float stepPercentDelay = 0, float loopSteps = 0);

        BoardOperationVO ProduceStopAudioBoardOperation(int step, string soundName, float stepPercentDelay = 0, float loopSteps = 0);

        /// <summary>
        /// Color change and color remove activations take only the origin piece.
        /// </summary>
        BoardOperationVO ProduceActivateColorChangePieceBoardOperation(int step, BoardPieceVO originPiece, float stepPercentDelay = 0);
        BoardOperationVO ProduceActivateColorRemovePieceBoardOperation(int step, BoardPieceVO originPiece, float stepPercentDelay = 0);
        /// <summary>
        /// Adding tile shade takes a list of positions; removing it takes none.
        /// </summary>
        BoardOperationVO ProduceAddTilesShadeOperation(int step, List<BoardPositionVO> positionList, float stepPercentDelay = 0);
        BoardOperationVO ProduceRemoveTilesShadeOperation(int step, float stepPercentDelay = 0);
        /// <summary>
        /// Takes the booster type, the origin cell and lists of affected tile positions and their
        /// delays.
        /// </summary>
        BoardOperationVO ProducePlayBoosterAnimationOperation(int step, BoosterTypeEnum boosterType, int originColumn, int originRow, List<BoardPositionVO> affectedTilePositionList, List<float> affectedDelayList, float stepPercentDelay = 0);

        /// <summary>
        /// Takes the tile name, the painted flag and a payload, with animation name and skin as
        /// strings, whereas the line animations above take the skin as PieceColorEnum.
        /// </summary>
        BoardOperationVO ProduceSetTilePaintedStateOperation(int step, string tileName, bool painted, BoardTilePaintPayloadVO tilePaintPayload, string animationName, string skin, float stepPercentDelay = 0);

        /// <summary>
        /// Jam amount change is given by cell only.
        /// </summary>
        BoardOperationVO ProduceActiveJamAmountChange(int step, int column, int row, float stepPercentDelay = 0);

		/// <summary>
		/// Takes the moves made, a flag for the connection animation, a target cell and an int
		/// durationSteps.
		/// </summary>
		BoardOperationVO ProduceSetMovesMadeOperation(int step, int movesMade, bool applyConnectionAnimation, int targetColumn, int targetRow, int durationSteps, float stepPercentDelay = 0);
        /// <summary>
        /// Mole removal takes both the piece and its tile.
        /// </summary>
        BoardOperationVO ProduceMoleRemovedBoardOperation(int step, BoardPieceVO pieceVo, BoardTileVO boardTileVo, float stepPercentDelay = 0);
        BoardOperationVO ProducePlayGenericBoardAnimationOperation(int step, GenericBoardAnimationVO genericBoardAnimationVo, float stepPercentDelay = 0);
        /// <summary>
        /// Conversion names one piece and its cell, while the started and complete operations below
        /// take only step and delay.
        /// </summary>
        BoardOperationVO ProduceLastHurrayPieceConvertedOperation(int step, string pieceName, int column, int row, float stepPercentDelay = 0);

        /// <summary>
        /// Bounce direction comes from BoardDirectionEnum.
        /// </summary>
        BoardOperationVO ProducePieceBounceOperation(int step, string pieceName, BoardDirectionEnum bounceDirection, float stepPercentDelay = 0);
        BoardOperationVO ProduceTileBoarderHighlightStateChangedOperation(int step, BoardTileVO tileVo, float stepPercentDelay = 0);
        BoardOperationVO ProduceTileColorChangedOperation(int step, BoardTileVO tileVo, float stepPercentDelay = 0);
        /// <summary>
        /// Pattern highlights have added and removed operations on the same value object.
        /// </summary>
        BoardOperationVO ProducePatternHighlightAddedOperation(int step, PatternHighlightVO patternHighlightVo, float stepPercentDelay = 0);
        BoardOperationVO ProducePatternHighlightRemovedOperation(int step, PatternHighlightVO patternHighlightVo, float stepPercentDelay = 0);
        /// <summary>
        /// Lockers are tied to a piece by name: added passes the locker object, removed its name,
        /// replaced the old name and the new object.
        /// </summary>
        BoardOperationVO ProducePieceAttachedLockerAddedBoardOperation(int step, PieceAttachedLockerVO pieceAttachedLockerVo, string pieceName, float stepPercentDelay = 0);
        BoardOperationVO ProducePieceAttachedLockerRemovedOperation(int step, string pieceAttachedLockerName, string pieceName, float stepPercentDelay = 0);
        BoardOperationVO ProducePieceAttachedLockerReplacedOperation(int step, string pieceAttachedLockerNameOld, PieceAttachedLockerVO pieceAttachedLockerVo, string pieceName, float stepPercentDelay = 0);
        BoardOperationVO ProduceLastHurrayPowerPieceConversionStartedOperation(int step, float stepPercentDelay = 0);
        BoardOperationVO ProduceLastHurrayPowerPieceConversionCompleteOperation(int step, float stepPercentDelay = 0);
        /// <summary>
        /// Neighbour shade has separate left and top flags.
        /// </summary>
        BoardOperationVO ProduceTileNeighbourShadeChangedOperation(int step, string tileName, bool neighbourShadeLeft, bool neighbourShadeTop, float stepPercentDelay = 0);

        /// <summary>
        /// Tile clouds are added with a name and a tile, and removed by name only.
        /// </summary>
        BoardOperationVO ProduceTileCloudAddedOperation(int step, string tileCloudName, BoardTileVO boardTileVo, float stepPercentDelay = 0);

        BoardOperationVO ProduceTileCloudRemovedOperation(int step, string tileCloudName, float stepPercentDelay = 0);

        /// <summary>
        /// Reveal pattern hints and power piece creation switch hints each have added and removed
        /// operations on one value object.
        /// </summary>
        BoardOperationVO ProduceRevealPatternHintAddedOperation(int step, RevealPatternHintVO revealPatternHintVo, float stepPercentDelay = 0);

        BoardOperationVO ProduceRevealPatternHintRemovedOperation(int step, RevealPatternHintVO revealPatternHintVo, float stepPercentDelay = 0);
        
        BoardOperationVO ProducePowerPieceCreationSwitchHintAddedOperation(int step, BoardSwitchHintVO switchHintVo, float stepPercentDelay = 0);

        BoardOperationVO ProducePowerPieceCreationSwitchHintRemovedOperation(int step, BoardSwitchHintVO switchHintVo, float stepPercentDelay = 0);

        /// <summary>
        /// Pattern placement start carries the placement; the end takes none.
        /// </summary>
        BoardOperationVO ProducePatternPlacementStartOperation(int step, PatternPlacementVO patternPlacementVo, float stepPercentDelay = 0);
        BoardOperationVO ProducePatterPlacementEndOperation(int step, float stepPercentDelay = 0);

        /// <summary>
        /// Creature selection and removal take a cell and color, not a piece; selection also flags
        /// a removal case and an idle conversion case.
        /// </summary>
        BoardOperationVO ProducePieceSelectedByCreatureOperation(int step, int column, int row, PieceColorEnum pieceColor, bool removalCase, bool idleConversionCase, float stepPercentDelay = 0);
        BoardOperationVO ProducePieceRemovedByCreatureOperation(int step, int column, int row, PieceColorEnum pieceColor, float stepPercentDelay = 0);

        /// <summary>
        /// Jam creation takes the tile name and its cell.
        /// </summary>
        BoardOperationVO ProduceJamCreatedBoardOperation(int step, string tileName, int column, int row, float stepPercentDelay = 0);

        /// <summary>
        /// Takes the objective, whether it is done and the current count, with a required delay.
        /// </summary>
        BoardOperationVO ProduceCollectPieceCountUpdateOperation(int step, BalancingCollectGoalObjectiveVO objective, bool isObjectiveDone, int currentCollectedCount, float stepPercentDelay);

        /// <summary>
        /// Takes the current goal and whether it is completed; there is no delay parameter.
        /// </summary>
        BoardOperationVO ProduceSetGoalCompletedBoardOperation(int step, AbstractBoardGoalVO currentGoal, bool currentGoalCompleted);
    }
