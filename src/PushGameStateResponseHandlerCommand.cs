/*
 * Handles the server's reply to a pushed game state: it takes the server time from the header,
 * then reacts only to an invalid session or a general error.
 */
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using Com.Elroria.Echaplatformserver.Protobuf.Pushgamestate;

/// <summary>
/// The server took the pushed game state.
/// </summary>
public class PushGameStateResponseHandlerCommand : AGameServerMessageCommand<PushGameStateResponse>
{
    public override void HandleResponse()
    {
        SetServerTime(MessageObject.Header.ServerTime);
        // Any other status, OK included, needs no action here.
        switch (MessageObject.Header.Status)
        {
            case ResponseHeader.GeneralStatus.INVALID_SESSION_ID:
                OnInvalidSessionId();
                break;
            case ResponseHeader.GeneralStatus.GENERAL_ERROR:
                OnGeneralError();
                break;
        }
    }
}
