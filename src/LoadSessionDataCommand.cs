/*
 * Copies the stored build number, session id and device id from Preferences into the session
 * model, each only when its key exists. StoredBuildNumber and UniqueDeviceId are set through
 * SessionModel setters that write the same value back to Preferences and save.
 */
using com.elroria.cyleNor;
using strange.extensions.command.impl;
using com.elroria.puzzlerone.common.preferences;

public class LoadSessionDataCommand : Command
{
    #region Properties

    [Inject]
    public ISessionModel SessionModel { get; set; }
    #endregion

    public override void Execute()
    {
        if (Preferences.HasKey("buildNumber"))
        {
            SessionModel.StoredBuildNumber = Preferences.GetInt("buildNumber", 0);            
        }

        if (Preferences.HasKey("sessionId"))
        {
            SessionModel.SessionId = Preferences.GetString("sessionId", string.Empty);
            CyleNor.Log("Loaded SessionID", LogMessageType.NETWORK);
        }

        if (Preferences.HasKey("uniqueDeviceId"))
        {
            SessionModel.UniqueDeviceId = Preferences.GetString("uniqueDeviceId", string.Empty);
            CyleNor.Log("Loaded UniqueDeviceID: " + SessionModel.UniqueDeviceId, LogMessageType.NETWORK);
        }
    }
}
