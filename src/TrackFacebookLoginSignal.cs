using strange.extensions.signal.impl;
/// <summary>
/// Signal carrying a FacebookLoginVo that describes one Facebook login attempt.
/// </summary>
public class TrackFacebookLoginSignal : Signal<FacebookLoginVo>
{
}
