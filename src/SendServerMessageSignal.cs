/*
 * Carries a command id and a protobuf message that are to be sent to the server.
 */
using strange.extensions.signal.impl;
using SilentOrbit.ProtocolBuffers;

public class SendServerMessageSignal : Signal<int, IProtoBuf>
{

}
