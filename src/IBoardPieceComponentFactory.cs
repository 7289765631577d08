/*
 * Declares the contract for attaching per-operation behaviour to piece GameObjects. Almost every
 * method takes a holder GameObject plus the BoardOperationVO that describes what happens to that
 * piece. None of them returns anything, so any effect can only show up on the holder or through
 * the other arguments. The four fly-to-goal variants also take an onComplete callback, which tells
 * the caller when that step ends. The shaped-combo method takes two holders for one operation, and
 * the stack method takes a PieceStackStateVO instead of an operation.
 */
using UnityEngine;
using System;

public interface IBoardPieceComponentFactory
{
	void ProducePieceSwitchComponent(GameObject holder, BoardOperationVO boardOperation);
	void ProducePieceRemovedComponent(GameObject holder, BoardOperationVO boardOperation);
	void ProducePieceSettlingComponent(GameObject holder, BoardOperationVO boardOperation);
	void ProducePieceVanishedInMergeComponent(GameObject holder, BoardOperationVO boardOperation);
	void ProducePieceSpawnComponent(GameObject holder, BoardOperationVO boardOperation);
	void ProducePieceShuffledComponent(GameObject holder, BoardOperationVO boardOperation);
	void ProducePieceTargetingComponent(GameObject holder, BoardOperationVO boardOperation);
	/// <summary>
	/// The only member that works on two GameObjects at once; both holders share the single
	/// operation passed in.
	/// </summary>
	void ProducePieceShapedComboComponent(GameObject holder1, GameObject holder2, BoardOperationVO boardOperation);
	void ProduceColorRemovalStartedComponent(GameObject holder, BoardOperationVO boardOperation);
	void ProduceColorChangeStartedComponent(GameObject holder, BoardOperationVO boardOperation);
	void ProduceAnimationEffectComponent(GameObject holder, BoardOperationVO boardOperation);

	/// <summary>
	/// The four fly-to-goal producers are the only ones with a completion callback, so any
	/// follow-up has to go through onComplete rather than a return value.
	/// </summary>
	void ProducePieceFlyToGoalComponent(GameObject holder, BoardOperationVO boardOperation, Action onComplete);
	void ProduceBringToPieceFlyToGoalComponent(GameObject holder, BoardOperationVO boardOperation, Action onComplete);
	void ProduceHiddenObjectFlyToGoalComponent(GameObject holder, BoardOperationVO boardOperation, Action onComplete);
	void ProduceButterflyFlyToGoalComponent(GameObject holder, BoardOperationVO boardOperation, Action onComplete);

	void ProduceBorderHighlightComponent(GameObject holder, BoardOperationVO boardOperation);
	void ProducePatternHighlightComponent(GameObject holder, BoardOperationVO boardOperation);
	void ProducePowerPieceHighlightComponent(GameObject holder, BoardOperationVO boardOperation);

	void ProducePieceTwinkleComponent(GameObject holder, BoardOperationVO boardOperation);
	/// <summary>
	/// Unlike every other member, this one takes no BoardOperationVO, only the stack state.
	/// </summary>
	void ProducePieceStackComponent(GameObject holder, PieceStackStateVO stackState);
}
