/*
 * StrangeIoC signal that carries a single string payload to listeners.
 */
using strange.extensions.signal.impl;

public class PlayerTestCaseInfoRequestSignal : Signal<string>
{
}
