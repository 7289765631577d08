/*
 * Signal carrying an EVersionCheckEvent and a message string for version check error tracking.
 */
using strange.extensions.signal.impl;

public class TrackVersionCheckErrorSignal : Signal<EVersionCheckEvent, string>
{
}
