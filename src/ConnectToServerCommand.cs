using com.elroria.cyleNor;
using Core.Net;
using strange.extensions.command.impl;

/// <summary>
/// Connects the socket to the given server, unless it is connected or connecting already.
/// </summary>
public class ConnectToServerCommand : Command
{
    [Inject]
    public string Host { get; set; }

    [Inject]
    public int Port { get; set; }

    [Inject]
    public ISocketService SocketService { get; set; }

    public override void Execute()
    {
        CyleNor.Log("Connecting to the game server " + Host + ":" + Port, LogMessageType.NETWORK);
        SocketService.Connect(Host, Port);
    }
}
