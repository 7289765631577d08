/*
 * Produces the request that registers a new player: the message carries only the header that the
 * base command built, under the AUTOREGISTER command id, with no other field set.
 */
using Com.Elroria.Echaplatformserver.Protobuf.Autoregister;
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using SilentOrbit.ProtocolBuffers;
using CoreCommands = Pz.Protobuf.Raw.Client.Puzzlercore.Corecommands.CoreCommands;

/// <summary>
/// Registers a new player from this device.
/// </summary>
public class AutoRegisterRequestMessageCommand : AServerRequestMessageCommand
{
    public override int MessageCommandId
    {
        get { return (int)CoreCommands.AUTOREGISTER; }
    }

    protected override IProtoBuf CreateMessage(RequestHeader header)
    {
        return new AutoregisterRequest { Header = header };
    }
}
