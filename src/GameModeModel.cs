using com.elroria.puzzler.signals.model;
using Core.Net;

/// <summary>
/// Holds the current game mode: online while the socket is connected, offline when the ping manager reports the
/// server silent (GameModeChangeSignal).
/// </summary>
public class GameModeModel : IGameModeModel
{
	[Inject]
	public ISocketService SocketService { get; set; }

	[Inject]
	public GameModeChangeSignal GameModeChangeSignal { get; set; }

	public EGameMode GameMode { get; set; }

	[PostConstruct]
	public void Init()
	{
		RefreshGameMode();
		GameModeChangeSignal.AddListener(change => GameMode = change.GameMode);
	}

	public void ResetGameMode()
	{
		GameMode = EGameMode.Offline;
	}

	public void RefreshGameMode()
	{
		GameMode = SocketService.IsConnected ? EGameMode.Online : EGameMode.Offline;
	}

	public bool isOnline()
	{
		return GameMode == EGameMode.Online;
	}

	public void Reset()
	{
		ResetGameMode();
	}
}
