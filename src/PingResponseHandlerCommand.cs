using Com.Elroria.Echaplatformserver.Protobuf.Ping;

/// <summary>
/// The heartbeat came back: notes when, so that ServerPingManager sees the connection alive.
/// </summary>
public class PingResponseHandlerCommand : AGameServerMessageCommand<PingResponse>
{
    public override void HandleResponse()
    {
        SetServerTime(MessageObject.Header.ServerTime);
        ConnectionModel.LastPingReceivedTime = TimeStampUtil.GetCurrentTime() * 1000;
    }
}
