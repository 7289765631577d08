/*
 * StrangeIoC signal carrying two payload values, an int and a bool.
 */
using strange.extensions.signal.impl;

public class BuyBundleRequestSignal : Signal<int, bool>
{
}
