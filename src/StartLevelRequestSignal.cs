/*
 * StrangeIoC signal that carries a single int payload to its listeners.
 */
using strange.extensions.signal.impl;

public class StartLevelRequestSignal : Signal<int>
{
}
