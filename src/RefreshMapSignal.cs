using strange.extensions.signal.impl;

/// <summary>
/// The game state changed while the map shows: the map is to show it.
/// </summary>
public class RefreshMapSignal : Signal
{
}
