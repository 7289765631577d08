using com.elroria.cyleNor;
using strange.extensions.command.impl;

/// <summary>
/// Focuses a creature: the board would play with it once confirmed.
/// </summary>
public class FocusCreatureCommand : Command
{
	[Inject]
	public CreatureVO CreatureVo { get; set; }

	[Inject]
	public BoardCreatureModel BoardCreatureModel { get; set; }

	[Inject]
	public CreatureFocusedSignal CreatureFocusedSignal { get; set; }

	public override void Execute()
	{
		BoardCreatureModel.FocusedCreature = CreatureVo;
		CyleNor.Log("Creature focused: " + CreatureVo.BalancingCreature.Id, LogMessageType.CREATURES);
		CreatureFocusedSignal.Dispatch(CreatureVo);
	}
}
