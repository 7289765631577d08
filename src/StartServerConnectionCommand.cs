using strange.extensions.command.impl;

/// <summary>
/// Startup: registers the player with the game server if it has no login yet, connects, and starts the heartbeat that
/// keeps the connection up.
/// </summary>
public class StartServerConnectionCommand : Command
{
    [Inject]
    public ServerPingManager ServerPingManager { get; set; }

    [Inject]
    public IPlayerDataModel PlayerDataModel { get; set; }

    [Inject]
    public AutoRegisterRequestSignal AutoRegisterRequestSignal { get; set; }

    public override void Execute()
    {
        if (PlayerDataModel.PelsaliaPlayerCredentials.PlayerId == 0)
        {
            AutoRegisterRequestSignal.Dispatch();
        }
        ServerPingManager.Start();
    }
}
