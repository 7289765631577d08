using strange.extensions.signal.impl;

/// <summary>
/// Plays the sound effect of the id.
/// </summary>
public class PlaySoundEffectSignal : Signal<string>
{
}
