/*
 * Wipes all stored Preferences, resets the session and player data models, then dispatches
 * LocalProtoDeleteSignal for GameState and PlayerCredential. Those new instances only supply type
 * names, so the delete command removes GameState.bin and PlayerCredential.bin.
 */
using SilentOrbit.ProtocolBuffers.localStorage.controller;
using strange.extensions.command.impl;
using com.elroria.puzzlerone.common.preferences;

public class ResetApplicationDataCommand : Command
{
    #region Properties

    [Inject]
    public ISessionModel SessionModel { get; set; }

    [Inject]
    public IPlayerDataModel PlayerDataModel { get; set; }

    [Inject]
    public LocalProtoDeleteSignal LocalProtoDeleteSignal { get; set; }
    #endregion

    public override void Execute()
    {
        Preferences.DeleteAll();
        SessionModel.Reset();
        PlayerDataModel.Reset();
        //delete LocalProtoFiles
        LocalProtoDeleteSignal.Dispatch(new LocalProtoRequestVO(new Com.Elroria.Echaplatformserver.Protobuf.Gamestate.GameState()));
        LocalProtoDeleteSignal.Dispatch(new LocalProtoRequestVO(new Com.Elroria.Echaplatformserver.Protobuf.Common.PlayerCredential()));
    }
}
