/*
 * StrangeIoC signal with no payload, requesting the payment package list.
 */
using strange.extensions.signal.impl;
public class PaymentPackageListRequestSignal : Signal
{
}
