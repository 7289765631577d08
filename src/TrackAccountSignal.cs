using strange.extensions.signal.impl;
/// <summary>
/// Signal whose single payload is an AccountEventVo describing an account event.
/// </summary>
public class TrackAccountSignal : Signal<AccountEventVo>
{
}
