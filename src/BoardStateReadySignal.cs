using strange.extensions.signal.impl;

/// <summary>
/// The board of the level is ready to be played.
/// </summary>
public class BoardStateReadySignal : Signal<LevelMapLevelBalancingVO>
{
}
