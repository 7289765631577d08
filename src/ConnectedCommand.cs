using com.elroria.cyleNor;
using strange.extensions.command.impl;

/// <summary>
/// The socket is connected: requests go out from now on, the ones that waited for the connection first.
/// </summary>
public class ConnectedCommand : Command
{
    [Inject]
    public IConnectionModel ConnectionModel { get; set; }

    [Inject]
    public IRequestMessageModel RequestMessageModel { get; set; }

    public override void Execute()
    {
        CyleNor.Log("Connected to the game server", LogMessageType.NETWORK);
        ConnectionModel.FullyConnected = true;
        RequestMessageModel.SendQueue();
    }
}
