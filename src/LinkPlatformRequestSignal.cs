/*
 * StrangeIoC signal with no payload, dispatched to request a platform link.
 */
using strange.extensions.signal.impl;

public class LinkPlatformRequestSignal : Signal
{
}
