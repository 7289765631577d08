/// <summary>
/// Declares producers of creature board operations for a step: charging from a piece, resetting the
/// charge with optional animation, and animating activation at a target position; on reset,
/// stepPercentDelay defaults to 0.
/// </summary>
public interface ICreatureOperationFactory
{
	BoardOperationVO ProduceChargeCreatureOperation(int step, BoardPieceVO pieceVo, CreatureVO creatureVo);
	BoardOperationVO ProduceResetCreatureChargeOperation(int step, bool animateCreature, CreatureAnimationEnum creatureAnimation, BoardCreatureVO creatureVo, bool creatureActivated, float stepPercentDelay = 0);
	BoardOperationVO ProduceAnimateCreatureActivationOperation(int step, BoardPositionVO targetPosition, float stepPercentDelay);
}
