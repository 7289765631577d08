using strange.extensions.signal.impl;

/// <summary>
/// Connect to the specified server:port
/// </summary>
public class ConnectToServerSignal : Signal<string, int>
{
}
