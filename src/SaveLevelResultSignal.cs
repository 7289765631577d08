using strange.extensions.signal.impl;

/// <summary>
/// A level ended: its result is to be kept in the game state.
/// </summary>
public class SaveLevelResultSignal : Signal<LevelResultVO>
{
}
