/*
 * Declares a payload-free signal that listeners can bind to and dispatch.
 */
using strange.extensions.signal.impl;

public class StartSignal : Signal
{
}
