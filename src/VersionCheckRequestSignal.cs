/*
 * StrangeIoC signal with no payload, dispatched to request a version check.
 */
using strange.extensions.signal.impl;

public class VersionCheckRequestSignal : Signal
{
}
