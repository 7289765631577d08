/*
 * StrangeIoC signal with no payload, dispatched to request pulling game state.
 */
using strange.extensions.signal.impl;

public class PullGameStateRequestSignal : Signal
{
}
