using com.elroria.cyleNor;
using strange.extensions.command.impl;

/// <summary>
/// Starts the level: keeps it as the level played, sends the start request through the request queue and loads the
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

	public override void Execute()
	{
		ClientGameStateModel.SelectedLevel = Payload.Level;
		ClientGameStateModel.LevelStartType = Payload.StartType;
		GameStateModel.CurrentLevelOrdinal = Payload.Level.LevelOrdinal;
		CyleNor.Log("Level " + Payload.Level.LevelOrdinal + " starts (" + Payload.StartType + ")", LogMessageType.UI);
		StartLevelRequestSignal.Dispatch(Payload.Level.LevelOrdinal);
		SceneLoader.Instance.LoadScene(SceneLoader.Scene.BOARD);
	}
}
