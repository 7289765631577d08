using Core.Net;
using strange.extensions.command.impl;

/// <summary>
/// Connects again to the game server the connection model names.
/// </summary>
public class ReconnectServerCommand : Command
{
    [Inject]
    public IConnectionModel ConnectionModel { get; set; }

    [Inject]
    public ISocketService SocketService { get; set; }

    public override void Execute()
    {
        SocketService.Connect(ConnectionModel.Host, ConnectionModel.Port);
    }
}
