/*
 * StrangeIoC signal that carries a single long value as its payload.
 */
using strange.extensions.signal.impl;

public class SetHardCurrencyCheatRequestSignal : Signal<long>
{
}
