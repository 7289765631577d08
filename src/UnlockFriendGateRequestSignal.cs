/*
 * StrangeIoC signal without payload, dispatched to request unlocking a friend gate.
 */
using strange.extensions.signal.impl;

public class UnlockFriendGateRequestSignal : Signal
{
}
