using strange.extensions.signal.impl;

/// <summary>
/// Disconnect from the current server.
/// </summary>
public class DisconnectFromServerSignal : Signal
{
}
