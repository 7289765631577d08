/*
 * Holds the server address, login flags, connection state and ping timestamps that the networking
 * classes share. resetPingTime sets both ping timestamps to the same moment.
 */
using com.elroria.cyleNor;

public class ConnectionModel : IConnectionModel
{
    #region Properties

    public string Host { get; set; }
    public int Port { get; set; }
    public string Zone { get; set; }

    /// <summary>
    /// amount of connection attempts 
    /// 
    /// </summary>
    public int ConnectionAttempts { get; set; }

    /// <summary>
    /// max connection Attempts
    /// 
    /// </summary>
    public int MaxConnectionAttempts { get; set; }

    public bool FirstLogin { get; set; }

    public bool UseApprovalServer { get; set; }

    public bool FullyConnected { get; set; }

    public long LastPingReceivedTime { get; set; }
    public long LastPingSendTimeMs { get; set; }
    public long ServerTimeMs { get; set; }

    public void resetPingTime() 
    {
        CyleNor.Log("reset Ping Time ", LogMessageType.NETWORK);
        // Both timestamps are scaled by 1000 into the millisecond fields. Equal values give a zero
        // gap, which ServerPingManager's 5000 ms check reads as healthy.
        LastPingSendTimeMs = TimeStampUtil.GetCurrentTime() * 1000;
        LastPingReceivedTime = TimeStampUtil.GetCurrentTime() * 1000;
    }
    #endregion Properties
}
