using com.elroria.cyleNor;
using strange.extensions.command.impl;

/// <summary>
/// Starts the level: keeps it as the level played, gives the player the creatures that it and the levels before it
/// unlock (the level reveals its own on the board), sends the start request through the request queue and loads the
/// board scene, which plays it.
/// </summary>
public class RequestLevelStartCommand : Command
{
	[Inject]
	public LevelStartRequestPayloadVO Payload { get; set; }

	[Inject]
	public ClientGameStateModel ClientGameStateModel { get; set; }

	[Inject]
	public GameStateModel GameStateModel { get; set; }

	[Inject]
	public StartLevelRequestSignal StartLevelRequestSignal { get; set; }

	[Inject]
	public LevelMapLayoutModel LevelMapLayoutModel { get; set; }

	[Inject]
	public CreatureInventoryModel CreatureInventoryModel { get; set; }

	public override void Execute()
	{
		ClientGameStateModel.SelectedLevel = Payload.Level;
		ClientGameStateModel.LevelStartType = Payload.StartType;
		GameStateModel.CurrentLevelOrdinal = Payload.Level.LevelOrdinal;
		CyleNor.Log("Level " + Payload.Level.LevelOrdinal + " starts (" + Payload.StartType + ")", LogMessageType.UI);
		for (int ordinal = 1; ordinal <= Payload.Level.LevelOrdinal; ordinal++)
		{
			CreatureInventoryModel.AddUnlockedCreature(LevelMapLayoutModel.GetLevelByOrdinal(ordinal));
		}
		StartLevelRequestSignal.Dispatch(Payload.Level.LevelOrdinal);
		SceneLoader.Instance.LoadScene(SceneLoader.Scene.BOARD);
	}
}
