using strange.extensions.signal.impl;

/// <summary>
/// Sends a Reconnect Signal from a Native Background Thread to reconnect in (Unity) Main Thread
/// </summary>
public class ReconnectServerSignal : Signal
{
	
}
