/*
 * Builds the heartbeat request message: CreateMessage receives the request header and stamps the
 * send time in the connection model before returning the message.
 */
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using Com.Elroria.Echaplatformserver.Protobuf.Ping;
using SilentOrbit.ProtocolBuffers;
using CoreCommands = Pz.Protobuf.Raw.Client.Puzzlercore.Corecommands.CoreCommands;

/// <summary>
/// The heartbeat request; it notes when the ping went out.
/// </summary>
public class PingRequestMessageCommand : AServerRequestMessageCommand
{
    [Inject]
    public IConnectionModel ConnectionModel { get; set; }

    public override int MessageCommandId
    {
        get { return (int)CoreCommands.PING; }
    }

    protected override IProtoBuf CreateMessage(RequestHeader header)
    {
        // This is scaled by 1000, like LastPingReceivedTime in PingResponseHandlerCommand, so the
        // two times share one unit and can be compared.
        ConnectionModel.LastPingSendTimeMs = TimeStampUtil.GetCurrentTime() * 1000;
        return new PingRequest { Header = header };
    }
}
