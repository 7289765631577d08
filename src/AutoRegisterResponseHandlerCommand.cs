/*
 * Handles the server's answer to auto-registration. The server time is stored first, whatever the
 * status, and only an OK status changes the player's data.
 */
using Com.Elroria.Echaplatformserver.Protobuf.Autoregister;
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using com.elroria.cyleNor;

/// <summary>
/// The server registered the player: keeps the player's login and the session it opened.
/// </summary>
public class AutoRegisterResponseHandlerCommand : AGameServerMessageCommand<AutoregisterResponse>
{
    [Inject]
    public IPlayerDataModel PlayerDataModel { get; set; }

    [Inject]
    public LocalProtoSaveSignal LocalProtoSaveSignal { get; set; }

    [Inject]
    public SaveSessionDataSignal SaveSessionDataSignal { get; set; }

    public override void HandleResponse()
    {
        SetServerTime(MessageObject.Header.ServerTime);
        switch (MessageObject.Header.Status)
        {
            case ResponseHeader.GeneralStatus.OK:
                // The credentials go to the player model, are then saved locally, and then the
                // session id is saved; on any other status none of this happens.
                PlayerCredential credential = MessageObject.PlayerCredentials;
                CyleNor.Log("Registered as player " + credential.PlayerId + " on server " + credential.ServerId, LogMessageType.NETWORK);
                PlayerDataModel.PelsaliaPlayerCredentials = credential;
                LocalProtoSaveSignal.Dispatch(new LocalProtoRequestVO(credential));
                SaveSessionDataSignal.Dispatch(MessageObject.SessionId);
                break;
            // Both of these mark the response as failed, so the response signal reports it as
            // unsuccessful; a status not listed here is left unmarked.
            case ResponseHeader.GeneralStatus.INVALID_SESSION_ID:
                OnInvalidSessionId();
                break;
            case ResponseHeader.GeneralStatus.GENERAL_ERROR:
                OnGeneralError();
                break;
        }
    }
}
