/*
 * StrangeIoC signal with no payload, dispatched to request a game data sync.
 */
using strange.extensions.signal.impl;

public class SyncGameDataRequestSignal : Signal
{
}
