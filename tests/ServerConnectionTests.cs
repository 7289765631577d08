/*
 * Exercises the socket link to the game server. The tests cover a request answered and the
 * server's stop noticed, a malformed frame, a request timing out, received messages routed by
 * command id, and the frame protocol cutting and joining bytes. They use the local game server, a
 * bare TcpListener that sends chosen bytes, or a closed port where no server answers. The last
 * test drives the protocol object directly, with no player.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Com.ElroRia.CasualUI;
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;
using Com.Elroria.Echaplatformserver.Protobuf.Ping;
using Core.Net;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;
using Xunit;
using GameCommands = Pz.Protobuf.Raw.Client.Puzzlergame.Gamecommands.GameCommands;

public class ServerConnectionTests : HostRun
{
    [Fact]
    public void ARequestIsAnsweredThroughTheSocketAndTheServersStopIsSeen()
    {
        Server = new GameServer();
        StartHost(Server.Port);
        RunUntil("Connected to the game server");

        var level = new LevelState { Ordinal = 3, Score = 1200, Stars = 2 };
        Get<PushGameStateRequestSignal>().Dispatch(new GameState { CompletedLevels = new List<LevelState> { level } });
        RunUntil("PushGameStateResponseHandlerCommand handles the response to command 4");
        // Eleven one-second frames after the answer: an answered request must not reach its fail
        // handler, which the timeout test shows fires after ten.
        Frames(11, 1f);
        Assert.DoesNotContain("Go online to cheat", Log);

        // Stopping the server closes the socket; the client logs the loss and opens the
        // no-connection window.
        Server.Dispose();
        RunUntil("Lost the connection to the game server");
        Assert.True(CasualUIManager.Instance.ExistOpenWindow(UIDialogConstants.NO_SERVER_CONNECTION));
    }

    [Fact]
    public void AFrameShorterThanItsHeaderDropsTheConnection()
    {
        // A bare listener instead of the game server, so the test controls every byte the client
        // receives.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        StartHost(((IPEndPoint)listener.LocalEndpoint).Port);
        RunUntil("Connected to the game server");

        using (TcpClient client = listener.AcceptTcpClient())
        {
            // Four zero bytes make a frame shorter than its header, and the client drops the
            // connection on it.
            client.GetStream().Write(new byte[] { 0, 0, 0, 0 }, 0, 4);
            RunUntil("Lost the connection to the game server");
        }
        listener.Stop();
    }

    [Fact]
    public void AnUnansweredRequestReachesItsFailHandlerWhenItTimesOut()
    {
        StartHost(ClosedPort());
        Frames(2);
        Get<PushGameStateRequestSignal>().Dispatch(new GameState());
        // With no server the request goes unanswered: after nine one-second frames its fail
        // handler has not run, and after the tenth it has, so the timeout lies between 9 and 10
        // seconds of frame time.
        Frames(9, 1f);
        Assert.DoesNotContain("Go online to cheat", Log);
        Frames(1, 1f);
        Assert.Contains("Go online to cheat the unlocked level", Log);
    }

    [Fact]
    public void ReceivedMessagesGoToTheCoreOrGameHandlerOfTheirId()
    {
        StartHost(ClosedPort());
        Frames(2);
        var startLevelResponse = new ReceiveServerMessageSignal();
        int routedId = 0;
        startLevelResponse.AddListener((payload, id) => routedId = id);
        // After this registration, a received command 100 reaches this signal together with its
        // id.
        Get<IServerCommandModel>().RegisterSignal(GameCommands.START_LEVEL, startLevelResponse);
        var received = Get<MessageReceivedSignal>();

        // Id 1 goes to the ping handler; 6 and 102 have no handler and are logged under their core
        // and game names.
        received.Dispatch(new BinaryServerCommand(1, new PingResponse { Header = new ResponseHeader() }.ToBytes()));
        received.Dispatch(new BinaryServerCommand(100, new byte[0]));
        received.Dispatch(new BinaryServerCommand(6, new byte[0]));
        received.Dispatch(new BinaryServerCommand(102, new byte[0]));

        Assert.Contains("PingResponseHandlerCommand handles the response to command 1", Log);
        Assert.Equal(100, routedId);
        Assert.Contains("Received unmapped server core message: FETCH_PUBLIC_PLAYER_INFO", Log);
        Assert.Contains("Received unmapped server message: SYNC_GAME_DATA", Log);
    }

    [Fact]
    public void FramesAreCutAtTheirLengthAndJoinedWhenTheyArriveInParts()
    {
        var protocol = new LEBAProtocol(new BinarySocket());
        // Two frames serialized by the protocol, fed as the first frame plus 6 bytes of the
        // second, then the rest.
        byte[] first = protocol.Serialize(new BinaryServerCommand(1, new byte[] { 7 }));
        byte[] second = protocol.Serialize(new BinaryServerCommand(101, new byte[] { 8, 9 }));
        var state = new StateObject(64);

        // After the first part only the first frame is complete, so the protocol must keep the
        // partial second frame until the rest arrives.
        Receive(state, first.Concat(second.Take(6)).ToArray());
        protocol.ProcessRawData(state);
        Receive(state, second.Skip(6).ToArray());
        protocol.ProcessRawData(state);

        // Both messages come out in arrival order, and the queue then returns null.
        BinaryServerCommand a = protocol.GetNextQueuedMessage(), b = protocol.GetNextQueuedMessage();
        Assert.Equal(1, a.CommandID);
        Assert.Equal(new byte[] { 7 }, a.Payload);
        Assert.Equal(101, b.CommandID);
        Assert.Equal(new byte[] { 8, 9 }, b.Payload);
        Assert.Null(protocol.GetNextQueuedMessage());
    }

    /// <summary>Appends bytes to the receive state as the socket does.</summary>
    private static void Receive(StateObject state, byte[] bytes)
    {
        // Copies at the state's current offset and raises the byte count, leaving the earlier
        // bytes in the buffer for the protocol to read.
        bytes.CopyTo(state.Buffer, state.Offset);
        state.TotalBytesCount += bytes.Length;
    }
}
