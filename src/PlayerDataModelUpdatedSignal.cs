/*
 * StrangeIoC signal without payload, dispatched as a notification to listeners.
 */
using strange.extensions.signal.impl;

public class PlayerDataModelUpdatedSignal : Signal
{
}
