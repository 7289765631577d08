/*
 * StrangeIoC signal that carries a single bool payload to its listeners.
 */
using strange.extensions.signal.impl;

public class ResetDataRequestSignal : Signal<bool>
{
}
