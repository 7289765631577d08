using strange.extensions.signal.impl;

/// <summary>
/// Evolving a creature failed on the server.
/// </summary>
public class CreatureEvolvedErrorSignal : Signal
{
}
