/*
 * Dispatching runs LocalProtoDeleteCommand, as bound in LocalProtoConfigCommand, with this
 * payload.
 */
using strange.extensions.signal.impl;

public class LocalProtoDeleteSignal : Signal<LocalProtoRequestVO>
{
}
