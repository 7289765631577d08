/*
 * StrangeIoC signal with no payload, dispatched to request buying lives.
 */
using strange.extensions.signal.impl;

public class BuyLivesRequestSignal : Signal
{
}
