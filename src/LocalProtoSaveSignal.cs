/*
 * Dispatching runs LocalProtoSaveCommand, as LocalProtoConfigCommand binds, with this payload.
 */
using strange.extensions.signal.impl;

public class LocalProtoSaveSignal : Signal<LocalProtoRequestVO>
{
}
