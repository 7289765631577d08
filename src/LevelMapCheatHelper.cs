using System.Collections.Generic;
using com.elroria.cyleNor;
using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;

/// <summary>
/// A cheat for the test bot: a level is unlocked by pushing to the server a game state in which each level before it
/// is completed; once the server took it, it is the game state.
/// </summary>
public class LevelMapCheatHelper
{
	[Inject]
	public GameStateModel GameStateModel { get; set; }

	[Inject]
	public PushGameStateRequestSignal PushGameStateRequestSignal { get; set; }

	[Inject]
	public ServerResponseSignal ServerResponseSignal { get; set; }

	[Inject]
	public GameStateModelUpdatedSignal GameStateModelUpdatedSignal { get; set; }

	private GameState _pushedGameState;

	public void UnlockLevel(int levelOrdinal)
	{
		_pushedGameState = new GameState { CompletedLevels = new List<LevelState>(GameStateModel.GetCompletedLevels()) };
		for (int ordinal = 1; ordinal < levelOrdinal; ordinal++)
		{
			if (!_pushedGameState.CompletedLevels.Exists(level => level.Ordinal == ordinal))
			{
				_pushedGameState.CompletedLevels.Add(new LevelState { Ordinal = ordinal, Score = 1, Stars = 1 });
			}
		}
		CyleNor.Log("Cheat: level " + levelOrdinal + " unlocked", LogMessageType.AUTOTEST);
		ServerResponseSignal.AddListener(OnServerResponse);
		PushGameStateRequestSignal.Dispatch(_pushedGameState);
	}

	private void OnServerResponse(ServerResponseEnum serverResponseEnum, bool isSuccess)
	{
		if (serverResponseEnum != ServerResponseEnum.PushGameState)
		{
			return;
		}
		ServerResponseSignal.RemoveListener(OnServerResponse);
		if (isSuccess)
		{
			GameStateModel.CurrentGameState = _pushedGameState;
			GameStateModelUpdatedSignal.Dispatch(GameStateModelUpdateEnum.GameState);
		}
	}
}
