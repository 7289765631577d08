// Stand-in for the game's server (not rebuilt). It listens on loopback, speaks the LEBA framing ([length:4][command
// id:4][payload], big-endian, the length counting id and payload), and answers each request with the response that the
// client's handler reads, built from the request: AUTOREGISTER with the login of the request's device (a new player id
// for a new device) and a new session; PING with a PingResponse; PUSH_GAME_STATE, START_LEVEL and FINISH_LEVEL with a
// PushGameStateResponse holding the player's game state as the requests left it; the device's push status (the
// notifications module's command) with the status it took from the request; VERIFY_PAYMENT_RECEIPT with a VPP response
// that accepts only a receipt the Google Play store stand-in issued (the purchase is then open, and the open
// transactions follow), OPEN_TRANSACTION_LIST with the open transactions, FINISH_TRANSACTION_LIST closes one (no
// answer); PLAYER_TEST_CASE_INFO with the asked split-run scenario and the player's group in it (B for an odd player
// id, else A). Requests that no client handler reads get no answer. It keeps the players, one game state and the open
// transactions in memory.
// Run: dotnet run --project stubs/GameServer [-- --port N]   (by default the game's port, PuzzlerGameConstants)
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using Com.Elroria.Echaplatformserver.Protobuf.Autoregister;
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;
using Com.Elroria.Echaplatformserver.Protobuf.Ping;
using Com.Elroria.Echaplatformserver.Protobuf.Playertestcaseinfo;
using Com.Elroria.Echaplatformserver.Protobuf.Pushgamestate;
using Com.Quabeto.Core.Protocol.Player.Mobile.Pushnotification;
using Core.PushNotifications;
using Core.Payment;
using GooglePlayStore = com.elroria.core.payments.googleplay.GoogleIAB;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;
using Pz.Protobuf.Raw.Client.Puzzlergame.Game.Finishlevel;
using Pz.Protobuf.Raw.Client.Puzzlergame.Game.Startlevel;
using SilentOrbit.ProtocolBuffers;
using CoreCommands = Pz.Protobuf.Raw.Client.Puzzlercore.Corecommands.CoreCommands;
using GameCommands = Pz.Protobuf.Raw.Client.Puzzlergame.Gamecommands.GameCommands;

public class GameServer : IDisposable
{
    private readonly TcpListener listener;
    private readonly List<TcpClient> clients = new List<TcpClient>();
    private readonly Dictionary<string, PlayerCredential> players = new Dictionary<string, PlayerCredential>();
    private readonly GameState gameState = new GameState { CompletedLevels = new List<LevelState>() };
    private const string BadChecksum = "-7", AlreadyCompleted = "-1";

    /// <summary>The purchases verified and not finished yet (their JSON).</summary>
    public readonly List<string> OpenTransactions = new List<string>();

    /// <summary>Starts listening on 127.0.0.1; port 0 takes a free one.</summary>
    public GameServer(int port = 0)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        new Thread(Accept) { IsBackground = true }.Start();
    }

    public int Port { get; private set; }

    public static void Main(string[] args)
    {
        int port = PuzzlerGameConstants.SERVER_PORT;
        for (int i = 0; i < args.Length - 1; i++)
        {
            if (args[i] == "--port") port = int.Parse(args[++i]);
        }
        var server = new GameServer(port);
        Console.WriteLine("Game server stand-in listening on 127.0.0.1:" + server.Port);
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>Stops listening and closes every connection.</summary>
    public void Dispose()
    {
        listener.Stop();
        lock (clients)
        {
            foreach (var client in clients) client.Close();
        }
    }

    private void Accept()
    {
        try
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                lock (clients) clients.Add(client);
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }
        catch (SocketException)
        {
        }
    }

    private void Serve(TcpClient client)
    {
        try
        {
            NetworkStream stream = client.GetStream();
            var length = new byte[4];
            while (true)
            {
                stream.ReadExactly(length);
                var frame = new byte[BinaryPrimitives.ReadInt32BigEndian(length)];
                stream.ReadExactly(frame);
                int commandId = BinaryPrimitives.ReadInt32BigEndian(frame);
                IProtoBuf answer = Answer(commandId, frame.AsSpan(4).ToArray());
                Console.WriteLine("Game server: command " + commandId + (answer != null ? " answered" : " has no answer"));
                if (answer != null) Send(stream, commandId, answer.ToBytes());
                if (answer is VPPResponse verified && verified.PHPResponse != BadChecksum)
                {
                    Send(stream, (int)CoreCommands.OPEN_TRANSACTION_LIST, Answer((int)CoreCommands.OPEN_TRANSACTION_LIST, new byte[0]).ToBytes());
                }
            }
        }
        catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is EndOfStreamException)
        {
        }
        finally
        {
            client.Close();
        }
    }

    private IProtoBuf Answer(int commandId, byte[] payload)
    {
        lock (gameState)
        {
            if (commandId == NotificationModuleSettings.Instance.PDSCommandID)
            {
                var status = ProtoUtil.GetProtoObject<ChangePushNotificationDeviceStatusRequestMsg>(payload);
                Console.WriteLine("Game server: push notifications " + (status.Active ? "active for device " + status.Device : "inactive"));
                return status;
            }
            switch (commandId)
            {
                case (int)CoreCommands.AUTOREGISTER:
                    var register = ProtoUtil.GetProtoObject<AutoregisterRequest>(payload);
                    PlayerCredential player;
                    if (!players.TryGetValue(register.Header.DeviceId, out player))
                    {
                        player = new PlayerCredential { PlayerId = (uint)players.Count + 1, ServerId = 1 };
                        players[register.Header.DeviceId] = player;
                    }
                    return new AutoregisterResponse { Header = Header(), PlayerCredentials = player, SessionId = Guid.NewGuid().ToString("N") };
                case (int)CoreCommands.PING:
                    ProtoUtil.GetProtoObject<PingRequest>(payload);
                    return new PingResponse { Header = Header() };
                case (int)CoreCommands.PUSH_GAME_STATE:
                    var push = ProtoUtil.GetProtoObject<PushGameStateRequest>(payload);
                    gameState.CompletedLevels = push.GameState != null ? push.GameState.CompletedLevels : new List<LevelState>();
                    return GameStateResponse();
                case (int)GameCommands.START_LEVEL:
                    ProtoUtil.GetProtoObject<StartLevelRequest>(payload);
                    return GameStateResponse();
                case (int)GameCommands.FINISH_LEVEL:
                    var finish = ProtoUtil.GetProtoObject<FinishLevelRequest>(payload);
                    Console.WriteLine("Game server: level finished " + finish.State
                        + (finish.LevelState != null ? ": level " + finish.LevelState.Ordinal + ", score " + finish.LevelState.Score : ""));
                    if (finish.State == FinishLevelRequest.LevelFinishState.WON && finish.LevelState != null)
                    {
                        gameState.CompletedLevels.RemoveAll(level => level.Ordinal == finish.LevelState.Ordinal);
                        gameState.CompletedLevels.Add(finish.LevelState);
                    }
                    return GameStateResponse();
                case (int)CoreCommands.VERIFY_PAYMENT_RECEIPT:
                    var verify = (VPPRequest)new VPPRequest().ToObject(payload);
                    string purchase = Encoding.UTF8.GetString(Convert.FromBase64String(verify.Receipt));
                    string result = OpenTransactions.Contains(purchase) ? AlreadyCompleted : GooglePlayStore.Issued(purchase) ? "0" : BadChecksum;
                    if (result == "0") OpenTransactions.Add(purchase);
                    return new VPPResponse { ResponseCode = result == "0" ? 0 : 1, PHPResponse = result };
                case (int)CoreCommands.OPEN_TRANSACTION_LIST:
                    return new OTLResponse { Transactions = new List<string>(OpenTransactions) };
                case (int)CoreCommands.FINISH_TRANSACTION_LIST:
                    var finished = (FTARequest)new FTARequest().ToObject(payload);
                    OpenTransactions.RemoveAll(open => JsonDocument.Parse(open).RootElement.GetProperty("orderId").GetString() == finished.TransactionId);
                    return null;
                case (int)CoreCommands.PLAYER_TEST_CASE_INFO:
                    var testCase = ProtoUtil.GetProtoObject<PlayerTestCaseInfoRequest>(payload);
                    PlayerCredential asking = testCase.Header.PlayerCredentials;
                    return new PlayerTestCaseInfoResponse
                    {
                        Header = Header(),
                        ScenarioName = testCase.ScenarioName,
                        Group = asking != null && asking.PlayerId % 2 == 1 ? "B" : "A"
                    };
                default:
                    return null;
            }
        }
    }

    private static ResponseHeader Header()
    {
        return new ResponseHeader
        {
            Status = ResponseHeader.GeneralStatus.OK,
            ServerTime = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds()
        };
    }

    private PushGameStateResponse GameStateResponse()
    {
        return new PushGameStateResponse { Header = Header(), GameState = gameState };
    }

    private static void Send(NetworkStream stream, int commandId, byte[] payload)
    {
        var frame = new byte[8 + payload.Length];
        BinaryPrimitives.WriteInt32BigEndian(frame, 4 + payload.Length);
        BinaryPrimitives.WriteInt32BigEndian(frame.AsSpan(4), commandId);
        payload.CopyTo(frame, 8);
        stream.Write(frame, 0, frame.Length);
    }
}
