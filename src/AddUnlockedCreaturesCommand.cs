using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;
using strange.extensions.command.impl;

/// <summary>
/// The game state was set: the player owns the creatures that its completed levels unlock.
/// </summary>
public class AddUnlockedCreaturesCommand : Command
{
	[Inject]
	public GameStateModel GameStateModel { get; set; }

	[Inject]
	public LevelMapLayoutModel LevelMapLayoutModel { get; set; }

	[Inject]
	public CreatureInventoryModel CreatureInventoryModel { get; set; }

	public override void Execute()
	{
		foreach (LevelState level in GameStateModel.GetCompletedLevels())
		{
			CreatureInventoryModel.AddUnlockedCreature(LevelMapLayoutModel.GetLevelByOrdinal(level.Ordinal));
		}
	}
}
