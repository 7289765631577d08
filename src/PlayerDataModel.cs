/*
 * Holds the player's credentials, name, password and gift flag in memory, and dispatches the
 * injected update signal after each change. The credential, name and gift setters also write to
 * Preferences and save before dispatching, while Password stays in memory only. The signal must be
 * injected before any setter or Reset runs.
 */
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using com.elroria.puzzlerone.common.preferences;

public class PlayerDataModel : IModel, IPlayerDataModel
{
    #region Private members

    private PlayerCredential _playerCredential = new PlayerCredential();
    private string _playerName;
    private string _password;
    private bool _facebookGiftReceived;

    #endregion

    #region Properties

    [Inject]
    public PlayerDataModelUpdatedSignal PlayerDataModelUpdatedSignal { get; set; }

    public PlayerCredential PelsaliaPlayerCredentials
    {
        get { return _playerCredential; }
        set
        {
            _playerCredential = value;
            Preferences.SetInt("playerId", (int) _playerCredential.PlayerId);
            Preferences.SetInt("serverId", (int) _playerCredential.ServerId);
            Preferences.Save();
            PlayerDataModelUpdatedSignal.Dispatch();
        }
    }

    public string PlayerName
    {
        get { return _playerName; }
        set
        {
            _playerName = value;
            Preferences.SetString("playerName", value);
            Preferences.Save();
            PlayerDataModelUpdatedSignal.Dispatch();
        }
    }

    public string Password
    {
        get { return _password; }
        set
        {
            _password = value;
            PlayerDataModelUpdatedSignal.Dispatch();
        }
    }

    public bool FacebookGiftReceived
    {
        get { return _facebookGiftReceived; }
        set
        {
            // Once the flag is true, later sets return early, so setting true and then false
            // leaves it true; only Reset clears it. Setting false while it is false still saves
            // and dispatches.
            if (_facebookGiftReceived)
                return;

            _facebookGiftReceived = value;
            Preferences.SetInt("facebookGiftReceived", value ? 1 : 0);
            Preferences.Save();
            PlayerDataModelUpdatedSignal.Dispatch();
        }
    }

    #endregion

    #region Public Methods

    public void Reset()
    {
        _password = string.Empty;
        _playerName = string.Empty;
        // Zeroes the existing credential object in place, so any holder of the instance passed to
        // the setter sees it too; the saved Preferences are left unchanged.
        _playerCredential.PlayerId = 0;
        _playerCredential.ServerId = 0;
        _facebookGiftReceived = false;
        PlayerDataModelUpdatedSignal.Dispatch();
    }

    #endregion
}
