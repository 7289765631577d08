/*
 * Strange IoC signal with no payload, dispatched to ask for split-run data.
 */
using strange.extensions.signal.impl;

public class RequestSplitrunDataSignal : Signal
{
}
