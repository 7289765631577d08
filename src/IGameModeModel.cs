/// <summary>
/// Declares the current game mode with reset, refresh and an online check.
/// </summary>
public interface IGameModeModel : IModel
{
	EGameMode GameMode { get; set; }

	void ResetGameMode();
	void RefreshGameMode();
	bool isOnline();
}
