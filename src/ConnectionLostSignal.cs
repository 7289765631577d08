/*
 * StrangeIoC signal without payload; listeners get only the notification itself.
 */
using strange.extensions.signal.impl;

public class ConnectionLostSignal : Signal
{
}
