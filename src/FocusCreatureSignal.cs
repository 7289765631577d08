using strange.extensions.signal.impl;

/// <summary>
/// Asks for a creature to be focused, the one the board would play with.
/// </summary>
public class FocusCreatureSignal : Signal<CreatureVO>
{
}
