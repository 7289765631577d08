using strange.extensions.signal.impl;
/// <summary>
/// Signal carrying a GameEventVo that describes one gameplay event.
/// </summary>
public class TrackGamePlayEventSignal : Signal<GameEventVo>
{
}
