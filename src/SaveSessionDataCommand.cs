/*
 * Puts the injected session id into the session model and under "sessionId" in Preferences, saving
 * at once so LoadSessionDataCommand can restore it later.
 */
using System;
using com.elroria.cyleNor;
using strange.extensions.command.impl;
using com.elroria.puzzlerone.common.preferences;

public class SaveSessionDataCommand : Command
{
    #region Properties

    [Inject]
    public String SessionId { get ; set; }

    [Inject]
    public ISessionModel SessionModel { get; set; }
    #endregion

    public override void Execute()
    {
        SessionModel.SessionId = SessionId;

        Preferences.SetString("sessionId", SessionId);
        Preferences.Save();

        CyleNor.Log("SessionId saved", LogMessageType.NETWORK);
    }
}
