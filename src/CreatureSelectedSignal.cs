using strange.extensions.signal.impl;

/// <summary>
/// A creature was confirmed for the board.
/// </summary>
public class CreatureSelectedSignal : Signal<BoardCreatureVO>
{
}
