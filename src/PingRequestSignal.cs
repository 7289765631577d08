using strange.extensions.signal.impl;

/// <summary>
/// Sends a simple ping request to the server.
/// </summary>
public class PingRequestSignal : Signal
{
}
