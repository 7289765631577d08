using strange.extensions.signal.impl;

/// <summary>
/// Asks for a creature to be confirmed as the one the board plays with.
/// </summary>
public class ConfirmSelectedCreatureSignal : Signal<CreatureVO>
{
}
