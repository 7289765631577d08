using strange.extensions.signal.impl;

/// <summary>
/// A server response was handled: the command it answers and whether it reported success.
/// </summary>
public class ServerResponseSignal : Signal<ServerResponseEnum, bool>
{
}
