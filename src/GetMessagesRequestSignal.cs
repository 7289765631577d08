/*
 * StrangeIoC signal with no payload, dispatched to request the messages.
 */
using strange.extensions.signal.impl;

public class GetMessagesRequestSignal : Signal
{
}
