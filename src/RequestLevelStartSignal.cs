using strange.extensions.signal.impl;

/// <summary>
/// The player starts a level: the server is asked and the board scene loads.
/// </summary>
public class RequestLevelStartSignal : Signal<LevelStartRequestPayloadVO>
{
}
