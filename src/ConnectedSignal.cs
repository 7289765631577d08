using strange.extensions.signal.impl;

/// <summary>
/// Triggered, if the connection is established. (Client)
/// </summary>
public class ConnectedSignal : Signal
{
}
