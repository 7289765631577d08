using strange.extensions.signal.impl;

/// <summary>
/// Dispatched when every active split run has its test loaded.
/// </summary>
public class SplitrunInitializationFinishedSignal : Signal
{
}
