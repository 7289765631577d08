using strange.extensions.signal.impl;

/// <summary>
/// Asks for the switch hint of the board as it stands.
/// </summary>
public class CalculateSwitchHintSignal : Signal<SwitchHintSettingsVO>
{
}
