using strange.extensions.signal.impl;

/// <summary>
/// The board's creature is fully charged.
/// </summary>
public class CreatureFullyChargedSignal : Signal
{
}
