using Core.Net;
using strange.extensions.command.impl;

/// <summary>
/// Closes the connection to the game server.
/// </summary>
public class DisconnectFromServerCommand : Command
{
    [Inject]
    public ISocketService SocketService { get; set; }

    public override void Execute()
    {
        SocketService.Disconnect();
    }
}
