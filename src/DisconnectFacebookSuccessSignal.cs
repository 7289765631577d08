using strange.extensions.signal.impl;

/// <summary>
/// The player is not connected to Facebook (any more): the login failed or was cancelled.
/// </summary>
public class DisconnectFacebookSuccessSignal : Signal
{
}
