using System;
using System.Collections.Generic;
using System.Linq;
using Pz.Protobuf.Raw.Client.Puzzlergame.Game.Mobilesplitrundata;

/// <summary>
/// The player's split-run tests. The active split runs are the scenarios of this mobile game. Loading starts with the
/// tests of the last start, read from the split-run cache; each test the server gives replaces its scenario's and is
/// cached. When every active split run has its test loaded, the initialisation is finished.
/// </summary>
public class SplitrunModel
{
    [Inject]
    public ISplitrunCacheService SplitrunCacheService { get; set; }

    [Inject]
    public SplitrunInitializationFinishedSignal SplitrunInitializationFinishedSignal { get; set; }

    private readonly Dictionary<string, SplitrunTestVO> _tests = new Dictionary<string, SplitrunTestVO>();
    private readonly HashSet<string> _loading = new HashSet<string>();

    /// <summary>
    /// The commands that set up a scenario's test, by scenario. No scenario of these files has one.
    /// </summary>
    private readonly Dictionary<string, Type> _scenarioCommands = new Dictionary<string, Type>();

    public void StartSplitrunLoading()
    {
        _loading.UnionWith(GetActiveSplitrun());
        if (!SplitrunCacheService.ContainsCachedData())
            return;
        foreach (KeyValuePair<string, string> testCase in SplitrunCacheService.ReadTestCases())
            _tests[testCase.Key] = new SplitrunTestVO { Scenario = testCase.Key, Group = testCase.Value };
    }

    public IEnumerable<string> GetActiveSplitrun()
    {
        return Enum.GetNames(typeof(MobileSplitrunTestScenarioNames))
            .Where(name => name != MobileSplitrunTestScenarioNames.DUMMY_NAME.ToString());
    }

    /// <summary>
    /// The scenario's test, or null while the player has none.
    /// </summary>
    public SplitrunTestVO GetSplitrunTest(string scenario)
    {
        SplitrunTestVO test;
        return _tests.TryGetValue(scenario, out test) ? test : null;
    }

    public void AddSplitrunTest(SplitrunTestVO splitrunTestVo)
    {
        _tests[splitrunTestVo.Scenario] = splitrunTestVo;
        SplitrunCacheService.CacheTestCase(splitrunTestVo.Scenario, splitrunTestVo.Group);
    }

    public Type GetScenarioCommand(string scenario)
    {
        Type command;
        return _scenarioCommands.TryGetValue(scenario, out command) ? command : null;
    }

    public void SplitrunTestLoaded(string scenario)
    {
        if (_loading.Remove(scenario) && _loading.Count == 0)
            SplitrunInitializationFinishedSignal.Dispatch();
    }
}
