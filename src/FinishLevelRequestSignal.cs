/*
 * StrangeIoC signal whose payload is one BoardLevelResultVO object for listeners.
 */
using strange.extensions.signal.impl;

public class FinishLevelRequestSignal : Signal<BoardLevelResultVO>
{
}
