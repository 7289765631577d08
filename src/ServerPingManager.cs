/*
 * Watches connection health on a five-second cycle. Start stamps both ping times, connects, and
 * listens to the seconds tick. Every fifth tick it compares the last send and receive times. If
 * the gap exceeds 5000 ms outside the FullServerInit sequence, it switches to offline mode and
 * reconnects. Every check ends with a ping request.
 */
using com.elroria.puzzler.signals.model;
using Com.Elroria.Echaplatformserver.Protobuf;
using com.elroria.cyleNor;
using Core.Net;

public class ServerPingManager
{
    /// <summary>
    /// The number of seconds ticks between checks, also used to reset the countdown.
    /// </summary>
    const int TimeoutValue = 5;

    private float _timoutTimer;

    [Inject]
    public GameModeChangeSignal GameModeChangeSignal { get; set; }

    [Inject]
    public PingRequestSignal PingRequestSignal { get; set; }

    [Inject]
    public IConnectionModel ConnectionModel { get; set; }

    [Inject]
    public ConnectToServerSignal ConnectToServerSignal { get; set; }

    [Inject]
    public SequenceConfigManager SequenceConfigManager { get; set; }

    [Inject]
    public ISocketService SocketService { get; set; }

    public void Start()
    {
        _timoutTimer = TimeoutValue;

        ConnectionModel.LastPingSendTimeMs = TimeStampUtil.GetCurrentTime() * 1000;
        ConnectionModel.LastPingReceivedTime = TimeStampUtil.GetCurrentTime() * 1000;
        
        SocketService.OnConnectedHandler += SocketServiceOnOnConnectedHandler;
        ConnectToServerSignal.Dispatch(ConnectionModel.Host, ConnectionModel.Port);

        StartTimeoutTimer();
    }

    private void SocketServiceOnOnConnectedHandler()
    {
        ConnectionModel.LastPingSendTimeMs = TimeStampUtil.GetCurrentTime() * 1000;
        ConnectionModel.LastPingReceivedTime = TimeStampUtil.GetCurrentTime() * 1000;
    }

    private void StartTimeoutTimer()
    {
        GameTickManager.Instance.GameTickSecondsSignal.AddListener(PingTimeoutHandler);
    }

    private void PingTimeoutHandler()
    {
        _timoutTimer -= 1;
        if (_timoutTimer <= 0)
        {
            _timoutTimer = TimeoutValue;
            // A positive gap means a ping was sent after the last one was received. For example,
            // sent 20000 and received 14000 gives 6000, which is over 5000 and forces a reconnect.
            long timeDiff = ConnectionModel.LastPingSendTimeMs - ConnectionModel.LastPingReceivedTime;

            bool isSequenceActive = SequenceConfigManager.IsSequenceActive(PuzzlerSequenceEnum.FullServerInit);
            if (!isSequenceActive)
            {
                if (timeDiff > 5000)
                {
                    // The timestamps are restamped first, so the next check starts from a zero gap
                    // instead of reconnecting again right away.
                    SocketServiceOnOnConnectedHandler();
                    GameModeChangeSignal.Dispatch(
                    new GameModePropertySignalVo(PropertyChangeType.Update, EGameMode.Offline));

                    SocketService.Disconnect();
                    ConnectToServerSignal.Dispatch(ConnectionModel.Host, ConnectionModel.Port);
                }
            }
            else
            {
                CyleNor.Log("sequence is active " + timeDiff, LogMessageType.NETWORK);
            }

            // This is dispatched on every fifth tick whether or not a reconnect happened or a
            // sequence is active.
            PingRequestSignal.Dispatch();
        }
    }
}
