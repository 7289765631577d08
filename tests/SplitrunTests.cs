/*
 * Checks that the split-run group the server assigns is cached on disk and, on a restart with no
 * server, read back from that cache.
 */
using System.IO;
using com.elroria.puzzlerone.common.fileLoading.constants;
using UnityEngine;
using Xunit;

public class SplitrunTests : HostRun
{
    private const string Scenario = "DIRECT_BOARDSTART_LEVEL_1";

    [Fact]
    public void EachActiveSplitRunGetsItsTestFromTheServerWhichIsCachedAndReadBackOnTheNextStart()
    {
        // The cache's path is fixed at the first start of the process, in the data folder of the test that ran first.
        Directory.CreateDirectory(Path.GetDirectoryName(FileConstants.SplitrunCachePath));
        // Deleted first, so the group must come from the server rather than from an earlier run's
        // cache.
        File.Delete(FileConstants.SplitrunCachePath);
        Server = new GameServer();
        StartHost(Server.Port);
        RunUntil("SessionId saved");

        Get<RequestSplitrunDataSignal>().Dispatch();
        RunUntil("Split-run initialisation finished");

        string group = Get<SplitrunModel>().GetSplitrunTest(Scenario).Group;
        // The expected group follows the parity of the player id: an odd id such as 7 gives B, an
        // even one gives A.
        Assert.Equal(Get<IPlayerDataModel>().PelsaliaPlayerCredentials.PlayerId % 2 == 1 ? "B" : "A", group);
        Assert.Equal(group, Get<ISplitrunCacheService>().ReadTestCases()[Scenario]);

        Application.Quit();
        PlayerLoop.Reset();
        // A closed port for the restart, so the group can only come from the cache.
        StartHost(ClosedPort());
        Frames(2);
        Get<RequestSplitrunDataSignal>().Dispatch();

        Assert.Equal(group, Get<SplitrunModel>().GetSplitrunTest(Scenario).Group);
        // Deleted again, since the path outlives this test's data folder.
        File.Delete(FileConstants.SplitrunCachePath);
    }
}
