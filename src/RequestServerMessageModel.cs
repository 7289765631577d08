using Com.Elroria.Echaplatformserver.Protobuf.Common;
using com.elroria.cyleNor;
using UnityEngine;

public class RequestServerMessageModel
{
    static public int MessageCallbackIdCount { get { return _messageCallbackIdCounter; } }

    #region Private Util

    static int _messageCallbackIdCounter = 0;

    [Inject]
    public IPlayerDataModel PlayerDataModel { get; set; }

    [Inject]
    public IFacebookAuthModel FacebookAuthModel { get; set; }
    
    [Inject]
    public IFacebookUserModel FacebookUserModel { get; set; }
    
    [Inject]
    public ISessionModel SessionModel { get; set; }

    [Inject]
    public IDeviceInfoModelSetter DeviceInfoModel { get; set; }

    [Inject]
    public BasicSharedEnvironmentGlobals BasicSharedEnvironmentGlobals { get; set; }

    #endregion Private Util


    #region Util Methods

    public PlayerCredential BuildPlayerCredential()
    {
        var playerCredential = new PlayerCredential();
        playerCredential.PlayerId = PlayerDataModel.PelsaliaPlayerCredentials.PlayerId;
        playerCredential.ServerId = PlayerDataModel.PelsaliaPlayerCredentials.ServerId;
        return playerCredential;
    }

    public RequestHeader BuildRequestHeader( int callbackId = -1)
    {
        RequestHeader header = new RequestHeader();
        if(callbackId == -1)
        {
            header.ClientCallbackId = _messageCallbackIdCounter = _messageCallbackIdCounter + 1;
        }
        else
        {
            header.ClientCallbackId = callbackId;
        }

        if (string.IsNullOrEmpty(SessionModel.UniqueDeviceId))
        {
            SessionModel.UniqueDeviceId = SystemInfo.deviceUniqueIdentifier;
            header.DeviceId = SessionModel.UniqueDeviceId;
        }
        else
        {
            header.DeviceId = SessionModel.UniqueDeviceId;
        }

        header.PlayerCredentials = BuildPlayerCredential();
        header.ClientEnvironment = BuildClientEnvironment();
        header.SessionId = SessionModel.SessionId;
        if(string.IsNullOrEmpty(header.SessionId))
        {
            header.SessionId = string.Empty;
        }

        header.Timestamp = TimeStampUtil.GetCurrentTime();
        header.TrackingDeviceId = (int)DeviceInfoModel.DeviceCategory;

        XmlVersions xmlVersions = BuildXmlVersions();
        if( xmlVersions != null )
        {
            header.XmlVersions = xmlVersions;
        }

        return header;
    }

    public ExternalPlatformCredential BuildExternalPlatformCredential(bool notNull = false)
    {
        ExternalPlatformCredential externalPlatformCredentials = new ExternalPlatformCredential();

        CyleNor.Log("FacebookAuthModel.TokenReceived: " + FacebookAuthModel.TokenReceived, LogMessageType.NETWORK );

        if (FacebookAuthModel.TokenReceived)
        {
            externalPlatformCredentials.Platform = ExternalPlatform.FACEBOOK;
            CyleNor.Log("externalPlatformCredentials.PlatformUserId : " + FacebookUserModel.PlatformUserId, LogMessageType.NETWORK);
            externalPlatformCredentials.PlatformUserId = FacebookUserModel.PlatformUserId;
        }
        else
        {
            CyleNor.Log("externalPlatformCredentials.Platform = ExternalPlatform.NONE", LogMessageType.NETWORK);
            if (notNull)
            {
                externalPlatformCredentials.Platform = ExternalPlatform.NONE;
                if (!string.IsNullOrEmpty(SessionModel.SessionId))
                {
                    externalPlatformCredentials.PlatformUserId = SessionModel.SessionId;
                }
                else
                {
                    externalPlatformCredentials.PlatformUserId = string.Empty;
                }
            }
            else
            {
                externalPlatformCredentials = null;
            }
        }
        return externalPlatformCredentials;
    }

    public XmlVersions BuildXmlVersions()
    {
        XmlVersions xmlVersions = new XmlVersions();
        xmlVersions.CreaturesVersion = this.BasicSharedEnvironmentGlobals.CreaturesBalancingXmlVersion;
        xmlVersions.LevelMapVersion = this.BasicSharedEnvironmentGlobals.LevelMapBalancingXmlVersion;
        xmlVersions.MonetizationVersion = this.BasicSharedEnvironmentGlobals.MonetizationBalancingXmlVersion;

        if( xmlVersions.CreaturesVersion != null && xmlVersions.LevelMapVersion != null && xmlVersions.MonetizationVersion != null )
        {
            return xmlVersions;
        }else{
            return null;
        }

    }
    
    public static ClientEnvironment BuildClientEnvironment()
    {
        ClientEnvironment clientEnvironment = ClientEnvironment.FACEBOOK_STANDALONE;
#if UNITY_ANDROID
        clientEnvironment = ClientEnvironment.ANDROID;
#endif
        return clientEnvironment;
    }

    #endregion Util Methods
}
