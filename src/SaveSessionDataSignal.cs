/*
 * StrangeIoC signal with one String payload, matching SaveSessionDataCommand's injected String.
 */
using System;
using strange.extensions.signal.impl;

public class SaveSessionDataSignal : Signal<String>
{
}
