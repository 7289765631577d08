/*
 * Dispatching runs LocalFileRequestCommand, as LocalProtoConfigCommand binds, with this payload.
 */
using strange.extensions.signal.impl;

public class LocalProtoRequestSignal : Signal<LocalProtoRequestVO>
{
}
