/*
 * StrangeIoC signal that carries a single int payload to listeners.
 */
using strange.extensions.signal.impl;

public class BuyBoosterRequestSignal : Signal<int>
{
}
