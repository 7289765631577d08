using strange.extensions.signal.impl;

/// <summary>
/// The locks held for pending requests changed.
/// </summary>
public class LocksUpdatedSignal : Signal
{
}
