/*
 * StrangeIoC signal whose payload is one uint value passed to listeners.
 */
using strange.extensions.signal.impl;

public class UseBoosterRequestSignal : Signal<uint>
{
}
