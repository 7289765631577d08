/*
 * Signal carrying a ConnectionError and a stack trace string for connection error tracking.
 */
using Core.Net;
using strange.extensions.signal.impl;

public class TrackNetworkConnectionErrorSignal : Signal<ConnectionError, string>
{
}
