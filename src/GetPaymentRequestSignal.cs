/*
 * StrangeIoC signal without payload, dispatched to request payment data.
 */
using strange.extensions.signal.impl;

public class GetPaymentRequestSignal : Signal
{
}
