using com.elroria.cyleNor;
using strange.extensions.command.impl;

/// <summary>
/// The connection to the game server is lost: requests wait in the queue until it is back.
/// </summary>
public class ConnectionLostCommand : Command
{
    [Inject]
    public IConnectionModel ConnectionModel { get; set; }

    public override void Execute()
    {
        ConnectionModel.FullyConnected = false;
        CyleNor.LogWarning("Lost the connection to the game server", LogMessageType.NETWORK);
    }
}
