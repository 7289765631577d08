/*
 * StrangeIoC signal with no payload, requesting a public player info fetch.
 */
using strange.extensions.signal.impl;

public class FetchPublicPlayerInfoSignal : Signal
{
}
