/*
 * Holds the current session's state in memory behind ISessionModel. The UniqueDeviceId and
 * StoredBuildNumber setters also write to Preferences and save at once, while SessionId only sets
 * its field and is persisted by SaveSessionDataCommand. Reset clears SessionId alone.
 */
using System;
using Com.Elroria.Echaplatformserver.Protobuf.Linkplatform;
using com.elroria.puzzlerone.common.preferences;

public class SessionModel : IModel, ISessionModel
{
    private const String _filePath = "/sessionData.dat";
    private ConnectionState _connectionState;
    private LinkStateEnum _linkState;
    private string _sessionId;
    private bool _isVersionOutdated;
    private string _uniqueDeviceId;
    private int _storedBuildNumber;

    public String SessionId
    {
        get { return _sessionId; }
        set
        {
            _sessionId = value;

        }
    }

    public string UniqueDeviceId
    {
        get { return _uniqueDeviceId; }
        set
        {
            _uniqueDeviceId = value;
            Preferences.SetString("uniqueDeviceId", value);
            Preferences.Save();
        }
    }

    public String FilePath
    {
        get { return _filePath; }
    }

    public ConnectionState ConnectionState
    {
        get { return _connectionState; }
        set { _connectionState = value; }
    }

    public LinkStateEnum LinkState
    {
        get { return _linkState; }
        set { _linkState = value; }
    }

    /// <summary>
    /// True only when the link state equals SUCCESS; any other state, including the default, gives
    /// false.
    /// </summary>
    public Boolean LinkedSuccessfully
    {
        get { return _linkState == LinkStateEnum.SUCCESS; }
    }

    public Boolean IsVersionOutdated
    {
        get { return _isVersionOutdated; }
        set { _isVersionOutdated = value; }
    }

    public UInt32 ServerTime { get; set; }

    public Int32 StoredBuildNumber
    {
        get { return _storedBuildNumber; }
        set
        {
            _storedBuildNumber = value;
            Preferences.SetInt("buildNumber", value);
            Preferences.Save();
        }
    }

    /// <summary>
    /// Connection state, link state, device id and build number survive a reset;
    /// ResetApplicationDataCommand clears Preferences separately before calling this.
    /// </summary>
    public void Reset()
    {
        SessionId = null;
    }

}
