/*
 * Checks that starting the program launches the main context and the network module, registers a
 * SocketService as the socket service, and disconnects it when the application quits.
 */
using Core;
using Core.Net;
using Xunit;

public class StartupTests : GameRun
{
    [Fact]
    public void TheHostStartsTheMainContextAndTheNetworkModule()
    {
        StartProgram(3);

        Assert.Contains("Network Prefab Setup Awake()", Log);
        Assert.Contains("[STARTUP] Main context launched", Log);
        Assert.Contains("Initializing Module Core_Network 1.5.0", Log);
        Assert.Contains("Network Prefab Setup onReady()", Log);
        Assert.IsType<SocketService>(Modularity.GetService<ISocketService>());
        Assert.Contains("OnApplicationQuit:: disconnect network service", Log);
    }
}
