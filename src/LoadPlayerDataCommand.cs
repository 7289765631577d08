/*
 * Restores saved player values from Preferences into the player data, Facebook user and game state
 * models. Each value is copied only when its key exists, so a missing key leaves whatever the
 * model already holds. It then puts a new empty GameState into GameStateModel and dispatches
 * LocalProtoRequestSignal with it; LocalProtoConfigCommand binds that signal to
 * LocalFileRequestCommand, which reads GameState.bin into that instance when the file exists.
 * GameStateModelUpdatedSignal goes out last, so listeners see the state after that load attempt.
 */
using com.elroria.cyleNor;
using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;
using strange.extensions.command.impl;
using com.elroria.puzzlerone.common.preferences;

public class LoadPlayerDataCommand : Command
{
    #region Properties

    [Inject]
    public IPlayerDataModel PlayerDataModel { get; set; }

    [Inject]
    public IFacebookUserModel FacebookUserModel { get; set; }

    [Inject]
    public GameStateModel GameStateModel { get; set; }

    [Inject]
    public LocalProtoRequestSignal LocalProtoRequestSignal { get; set; }

    [Inject]
    public GameStateModelUpdatedSignal GameStateModelUpdatedSignal { get; set; }
    #endregion

    public override void Execute()
    {
        if (Preferences.HasKey("playerId"))
        {
            // The id comes back as an int and is cast to uint, so a stored -1 would read as
            // 4294967295.
            PlayerDataModel.PelsaliaPlayerCredentials.PlayerId = (uint)Preferences.GetInt("playerId", 0);
            CyleNor.Log("Loaded PlayerID: " + PlayerDataModel.PelsaliaPlayerCredentials.PlayerId, LogMessageType.NETWORK);
        }

        if (Preferences.HasKey("serverId"))
        {
            PlayerDataModel.PelsaliaPlayerCredentials.ServerId = (uint)Preferences.GetInt("serverId", 0);
            CyleNor.Log("Loaded ServerID: " + PlayerDataModel.PelsaliaPlayerCredentials.ServerId, LogMessageType.NETWORK);
        }

        if (Preferences.HasKey("facebookGiftReceived"))
        {
            // The flag is kept as an int: only 1 gives true, any other stored value gives false.
            PlayerDataModel.FacebookGiftReceived = Preferences.GetInt("facebookGiftReceived", 0) == 1;
            CyleNor.Log("Loaded FacebookGiftReceived: " + PlayerDataModel.FacebookGiftReceived, LogMessageType.NETWORK);
        }

        if (Preferences.HasKey("facebookId"))
        {
            FacebookUserModel.PlatformUserId = Preferences.GetString("facebookId", string.Empty);
            CyleNor.Log("Loaded FacebookId: " + FacebookUserModel.PlatformUserId, LogMessageType.NETWORK);
        }

        if (Preferences.HasKey("previousFacebookId"))
        {
            FacebookUserModel.PreviousPlatformUserId = Preferences.GetString("previousFacebookId", string.Empty);
            CyleNor.Log("Loaded PreviousFacebookId: " + FacebookUserModel.PreviousPlatformUserId, LogMessageType.NETWORK);
        }

        if (Preferences.HasKey("playerHardCurrency"))
        {
            GameStateModel.HardCurrency = (ulong)Preferences.GetInt("playerHardCurrency", 0);
            CyleNor.Log("Loaded PlayerHardCurrency: " + GameStateModel.HardCurrency, LogMessageType.NETWORK);
        }

        // The old game state object is replaced, not cleared, so code still holding the previous
        // instance won't see the loaded data.
        GameStateModel.CurrentGameState = new GameState();
        LocalProtoRequestSignal.Dispatch(new LocalProtoRequestVO(GameStateModel.CurrentGameState));
        GameStateModelUpdatedSignal.Dispatch(GameStateModelUpdateEnum.GameState);
    }
}
