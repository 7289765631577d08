/*
 * Handles the server's reply to a game state pushed when a level finishes. It records the server
 * time, logs the header status, then routes it: OK needs nothing more, session and general errors
 * go to inherited handlers, and custom errors go to HandleCustomError. For an invalid action or a
 * cheating verdict it tracks a gameplay event, then RefreshMap adopts the server's game state,
 * saves it locally, signals the model change and redraws the map if the map scene is showing.
 */
using Com.Elroria.Echaplatformserver.Protobuf.Pushgamestate;
using com.elroria.cyleNor;

using UnityEngine;

public class FinishLevelResponseHandlerCommand : AGameServerMessageCommand<PushGameStateResponse>
{
    public FinishLevelResponseHandlerCommand()
    {

    }

    [Inject]
    public GameStateModel GameStateModel { get; set; }

    [Inject]
    public LocalProtoSaveSignal LocalProtoSaveSignal { get; set; }

    [Inject]
    public GameStateModelUpdatedSignal GameStateModelUpdatedSignal { get; set; }

    [Inject]
    public RefreshMapSignal RefreshMapSignal { get; set; }

    [Inject]
    public TrackGamePlayEventSignal TrackGamePlayEventSignal { get; set; }

    public override void HandleResponse()
    {
        // Server time is taken before the status check, so error replies update it too.
        SetServerTime(MessageObject.Header.ServerTime);

        CyleNor.Log("FinishLevelResponseHandlerCommand: " + MessageObject.Header.Status, LogMessageType.NETWORK);

        // Status values not listed here do nothing after the log.
        switch (MessageObject.Header.Status)
        {
            case Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.GeneralStatus.OK:
                break;
            case Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.GeneralStatus.INVALID_SESSION_ID:
                OnInvalidSessionId();
                break;
            case Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.GeneralStatus.GENERAL_ERROR:
                OnGeneralError();
                break;
            case Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.GeneralStatus.CUSTOM_ERROR:
                HandleCustomError(MessageObject.customError);
                break;
        }
    }

    private void HandleCustomError(PushGameStateResponse.CustomError customError)
    {
        CyleNor.Log("FinishLevelResponseHandlerCommand: " + customError, LogMessageType.NETWORK);

        // Any other custom error value is only logged.
        switch (customError)
        {
            case PushGameStateResponse.CustomError.INVALID_ACTION:
                TrackGamePlayEventSignal.Dispatch(new GameEventVo(EGameEvent.InvalidAction, "FinishLevelResponse"));
                RefreshMap();
                break;
            case PushGameStateResponse.CustomError.PLAYER_CHEATED:
                TrackGamePlayEventSignal.Dispatch(new GameEventVo(EGameEvent.PlayerCheated, "FinishLevelResponse"));
                RefreshMap();
                break;
        }
    }

    private void RefreshMap()
    {
        // With no state in the reply, the model, local save and map are left alone, though the
        // event has already been tracked.
        if (MessageObject.GameState != null)
        {
            // The model is set before the save and update signals so their listeners read the
            // server's state.
            GameStateModel.CurrentGameState = MessageObject.GameState;
            LocalProtoSaveSignal.Dispatch(new LocalProtoRequestVO(MessageObject.GameState));
            GameStateModelUpdatedSignal.Dispatch(GameStateModelUpdateEnum.GameState);
            // Outside the map scene the model-updated signal still fires, but no map redraw is
            // requested.
            if (SceneLoader.Instance.CurrentScene == SceneLoader.Scene.MAP)
                RefreshMapSignal.Dispatch();
        }
    }
}
