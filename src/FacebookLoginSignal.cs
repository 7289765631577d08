using strange.extensions.signal.impl;

/// <summary>
/// Starts the Facebook login sequence.
/// </summary>
public class FacebookLoginSignal : Signal
{
}
