/*
 * Handles extra moves being granted: re-enables board input, raises the move limit by five and
 * plays the good-move animation on the selected creature.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class MovesAddedCommand : Command {
	[Inject]
	public BoardDataModel BoardDataModel { get; set; }
	
	[Inject]
	public BoardCreatureModel BoardCreatureModel { get; set; }
	
	[Inject]
	public AnimateCreatureSignal AnimateCreatureSignal { get; set; }

	public override void Execute() {
		// enable board interaction
		BoardDataModel.InteractionEnabled = true;
		
		BoardDataModel.MovesMax += 5;
		
		// animate creature with a good move
		BoardCreatureVO creatureVO = BoardCreatureModel.SelectedCreature;
		// SelectedCreature must be set, otherwise reading CreatureVo throws.
		AnimateCreatureSignal.Dispatch(CreatureAnimationEnum.GoodMove, creatureVO.CreatureVo);
	}
}
