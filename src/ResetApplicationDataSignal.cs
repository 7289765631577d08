/*
 * StrangeIoC signal with no payload, named for resetting application data.
 */
using strange.extensions.signal.impl;

public class ResetApplicationDataSignal : Signal
{
}
