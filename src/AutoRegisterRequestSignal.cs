/*
 * StrangeIoC signal without payload, raised to request an auto register.
 */
using strange.extensions.signal.impl;

public class AutoRegisterRequestSignal : Signal
{
}
