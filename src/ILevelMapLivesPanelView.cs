/*
 * Declares a lives panel that shows current lives, remaining seconds or a full state, and signals
 * clicks.
 */
using strange.extensions.signal.impl;

public interface ILevelMapLivesPanelView
{
	void SetCurrentLives(int currentLives);
	void SetRemainingTimeSeconds(int remainingTimeSeconds);
	void ShowFullLives();

	Signal PanelClickedSignal { get; }
}
