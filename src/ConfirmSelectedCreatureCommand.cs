/*
 * Wraps the injected creature in a new board creature, stores it as the model's selection, logs
 * its id and dispatches that stored object, so listeners get the same instance the model holds.
 */
using com.elroria.cyleNor;
using strange.extensions.command.impl;

/// <summary>
/// Confirms a creature as the one the board plays with.
/// </summary>
public class ConfirmSelectedCreatureCommand : Command
{
	[Inject]
	public CreatureVO CreatureVo { get; set; }

	[Inject]
	public BoardCreatureModel BoardCreatureModel { get; set; }

	[Inject]
	public CreatureSelectedSignal CreatureSelectedSignal { get; set; }

	public override void Execute()
	{
		BoardCreatureModel.SelectedCreature = new BoardCreatureVO { CreatureVo = CreatureVo };
		CyleNor.Log("Creature chosen: " + CreatureVo.BalancingCreature.Id, LogMessageType.CREATURES);
		CreatureSelectedSignal.Dispatch(BoardCreatureModel.SelectedCreature);
	}
}
