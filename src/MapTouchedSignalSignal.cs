using strange.extensions.signal.impl;

/// <summary>
/// A touch on the map started: open floater stacks close.
/// </summary>
public class MapTouchedSignalSignal : Signal
{
}
