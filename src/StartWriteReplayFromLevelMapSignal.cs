using strange.extensions.signal.impl;

/// <summary>
/// Starts a level from the map with its run written as a replay.
/// </summary>
public class StartWriteReplayFromLevelMapSignal : Signal<StartWriteReplayRequestVO>
{
}
