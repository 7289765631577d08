using com.elroria.cyleNor;
using Com.ElroRia.CasualUI;
using strange.extensions.command.impl;

/// <summary>
/// The connection to the game server is lost: requests wait in the queue until it is back, and the player is shown
/// the connection-lost dialog.
/// </summary>
public class ConnectionLostCommand : Command
{
    [Inject]
    public IConnectionModel ConnectionModel { get; set; }

    [Inject]
    public OpenDialogSignal OpenDialogSignal { get; set; }

    public override void Execute()
    {
        ConnectionModel.FullyConnected = false;
        CyleNor.LogWarning("Lost the connection to the game server", LogMessageType.NETWORK);
        OpenDialogSignal.Dispatch(new OpenDialogVO(UIDialogConstants.NO_SERVER_CONNECTION));
    }
}
