using strange.extensions.signal.impl;

/// <summary>
/// The level on the board is over (won, lost or quit): it is to be finished with this result.
/// </summary>
public class BoardCompleteGameSignal : Signal<LevelResultVO>
{
}
