using strange.extensions.signal.impl;
/// <summary>
/// Signal carrying a TrackFacebookRequestVo that describes one Facebook request.
/// </summary>
public class TrackFacebookRequestSignal : Signal<TrackFacebookRequestVo>
{
}
