using strange.extensions.command.impl;

/// <summary>
/// Startup: connects to the game server and starts the heartbeat that keeps the connection up.
/// </summary>
public class StartServerConnectionCommand : Command
{
    [Inject]
    public ServerPingManager ServerPingManager { get; set; }

    public override void Execute()
    {
        ServerPingManager.Start();
    }
}
