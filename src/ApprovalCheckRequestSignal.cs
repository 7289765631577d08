/*
 * StrangeIoC signal with no payload; listeners receive only the dispatch.
 */
using strange.extensions.signal.impl;

public class ApprovalCheckRequestSignal : Signal
{
}
