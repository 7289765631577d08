using strange.extensions.signal.impl;

/// <summary>
/// A creature was focused.
/// </summary>
public class CreatureFocusedSignal : Signal<CreatureVO>
{
}
