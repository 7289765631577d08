using strange.extensions.signal.impl;

/// <summary>
/// The Facebook login succeeded: the user and friends models are filled.
/// </summary>
public class ConnectFacebookSuccessSignal : Signal
{
}
