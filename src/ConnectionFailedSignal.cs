using Core.Net;
using strange.extensions.signal.impl;

/// <summary>
/// Triggered when the connection has failed. (Client)
/// </summary>
public class ConnectionFailedSignal : Signal<ConnectionError>
{
}
