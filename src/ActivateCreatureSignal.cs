using strange.extensions.signal.impl;

/// <summary>
/// The board's creature was clicked.
/// </summary>
public class ActivateCreatureSignal : Signal
{
}
