using strange.extensions.signal.impl;

/// <summary>
/// Triggered when the client has been connected to the server. (Client)
/// </summary>
public class ServerConnectedSignal : Signal
{
}
