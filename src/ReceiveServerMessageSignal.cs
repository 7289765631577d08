/*
 * Carries a received payload and its command id to the handler registered for that id.
 */
using strange.extensions.signal.impl;

public class ReceiveServerMessageSignal : Signal<byte[], int>
{
    #region Methods
    #endregion Methods
}
