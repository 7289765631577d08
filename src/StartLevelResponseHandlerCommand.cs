/*
 * Handles the server's reply to a game state pushed when a level starts. Like the finish-level
 * handler, it records the server time, logs the header status and routes it to inherited session
 * and general error handlers or to HandleCustomError. On OK it only resets the client's end-level
 * sales counter. Custom errors for an invalid action or cheating track a gameplay event and, if
 * the reply carries a game state, replace the model with it, save it locally and signal the
 * change, but never ask for a map refresh.
 */
using Com.Elroria.Echaplatformserver.Protobuf.Pushgamestate;
using com.elroria.cyleNor;
using Com.ElroRia.CasualUI;

using UnityEngine;

public class StartLevelResponseHandlerCommand : AGameServerMessageCommand<PushGameStateResponse>
{
    public StartLevelResponseHandlerCommand()
    {

    }

    [Inject]
    public GameStateModel GameStateModel { get; set; }

    [Inject]
    public ClientGameStateModel ClientGameStateModel { get; set; }

    [Inject]
    public LocalProtoSaveSignal LocalProtoSaveSignal { get; set; }

    [Inject]
    public GameStateModelUpdatedSignal GameStateModelUpdatedSignal { get; set; }

    [Inject]
    public RefreshMapSignal RefreshMapSignal { get; set; }

    [Inject]
    public CloseDialogSignal CloseDialogSignal { get; set; }

    [Inject]
    public OpenDialogSignal OpenDialogSignal { get; set; }

    [Inject]
    public TrackGamePlayEventSignal TrackGamePlayEventSignal { get; set; }

    public override void HandleResponse()
    {
        // Set before the status switch, so error replies also update the server time.
        SetServerTime(MessageObject.Header.ServerTime);

        CyleNor.Log("StartLevelResponseHandlerCommand: " + MessageObject.Header.Status, LogMessageType.NETWORK);

        switch (MessageObject.Header.Status)
        {
            case Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.GeneralStatus.OK:
                // The counter restarts at zero only when the server accepts the start; every error
                // status leaves the previous count as it was.
                ClientGameStateModel.EndLevelSalesUsed = 0;
                break;
            case Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.GeneralStatus.INVALID_SESSION_ID:
                OnInvalidSessionId();
                break;
            case Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.GeneralStatus.GENERAL_ERROR:
                OnGeneralError();
                break;
            case Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.GeneralStatus.CUSTOM_ERROR:
                // Other status values fall through with no action beyond the log.
                HandleCustomError(MessageObject.customError);
                break;
        }
    }

    private void HandleCustomError(PushGameStateResponse.CustomError customError)
    {
        CyleNor.Log("StartLevelResponseHandlerCommand: " + customError, LogMessageType.NETWORK);

        switch (customError)
        {
            // A null GameState in the reply skips the model update, so only the event is tracked.
            case PushGameStateResponse.CustomError.INVALID_ACTION:
                TrackGamePlayEventSignal.Dispatch(new GameEventVo(EGameEvent.InvalidAction, "StartLevelResponse"));
                if (MessageObject.GameState != null)
                {
                    // Assigning the model first means the save request and the update signal both
                    // see the server's state.
                    GameStateModel.CurrentGameState = MessageObject.GameState;
                    LocalProtoSaveSignal.Dispatch(new LocalProtoRequestVO(MessageObject.GameState));
                    GameStateModelUpdatedSignal.Dispatch(GameStateModelUpdateEnum.GameState);
                }
                break;
            // Handled like INVALID_ACTION, differing only in the tracked event type; other custom
            // error values are just logged.
            case PushGameStateResponse.CustomError.PLAYER_CHEATED:
                TrackGamePlayEventSignal.Dispatch(new GameEventVo(EGameEvent.PlayerCheated, "StartLevelResponse"));
                if (MessageObject.GameState != null)
                {
                    GameStateModel.CurrentGameState = MessageObject.GameState;
                    LocalProtoSaveSignal.Dispatch(new LocalProtoRequestVO(MessageObject.GameState));
                    GameStateModelUpdatedSignal.Dispatch(GameStateModelUpdateEnum.GameState);
                }
                break;
        }
    }
}
