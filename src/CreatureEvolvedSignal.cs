using strange.extensions.signal.impl;

/// <summary>
/// A creature evolved; the payload is the creature before.
/// </summary>
public class CreatureEvolvedSignal : Signal<CreatureVO>
{
}
