/*
 * Declares the board highlight operations for switch hints, targeted pieces, power piece creation,
 * creature patterns, revealed tiles and pieces about to explode. Each call returns board
 * operations for a step, so a highlight reaches the board only through what the caller does with
 * that list. Revealed tiles are the exception and return a result object instead. Several
 * highlights come as a pair of highlight and deactivate calls, and creature patterns also have an
 * update call.
 */
using System.Collections.Generic;

public interface IHighlightCalculator
{
	List<BoardOperationVO> HighlightSwitchHint(int step, BoardVO board, BoardSwitchHintVO switchHint);
	List<BoardOperationVO> DeactivateSwitchHintHighlight(int step, BoardVO board, BoardSwitchHintVO switchHint);
	
	List<BoardOperationVO> HighlightTargetedPiece(int step, BoardPieceVO boardPiece, float stepPercentDelay = 0);
	List<BoardOperationVO> HighlightPowerPieceCreation(int step, BoardVO board, List<Point> matchPointList);

	List<BoardOperationVO> HighlightCreaturePattern(int step, BoardVO board, BoardPositionVO targetPiecePosition, BalancingDefinitionsShapeVO patternShape, CreaturePatternHighlightVO creaturePatternHighlight, bool pieceDestructionCase, float stepPercentDelay);
	List<BoardOperationVO> OnCreaturePatternHighlightUpdated(int step, BoardVO board, CreaturePatternHighlightVO creaturePatternHighlight, float stepPercentDelay);
	List<BoardOperationVO> DeactivateCreaturePatternHighlight(int step, BoardVO board, CreaturePatternHighlightVO creaturePatternHighlight, float stepPercentDelay = 0);

	RevealedTilesHighlightCalculationResultVO HighlightRevealedTiles(int step, BoardVO boardVo, PatternHighlightVO patternHighlightVo, float stepPercentDelay = 0);
	/// <summary>
	/// When omitted, skipLockers defaults to false and the delay to 0.
	/// </summary>
	List<BoardOperationVO> HighlightPieceForPreExplosion(int step, BoardPieceVO boardPiece, BoardVO boardVo, bool skipLockers = false, float stepPercentDelay = 0);
	List<BoardOperationVO> DeactivatePieceIfRequired(int step, BoardPieceVO boardPiece);
}
