using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using com.elroria.puzzlerone.common.fileLoading.model.assetbundles;
using React;
using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The auto-test bot: its tree unlocks, opens and plays levels through the navigators, and logs each step to reactLog.log.
/// </summary>
public class AutoTestTests : HostRun
{
    private string ReactLog
    {
        get
        {
            string path = Path.Combine(DataDir, "reactLog.log");
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }
    }

    /// <summary>Runs frames in real time until the bot's log holds the line.</summary>
    private void RunUntilLogged(string line)
    {
        var clock = Stopwatch.StartNew();
        while (!ReactLog.Contains(line))
        {
            Assert.True(clock.Elapsed.TotalSeconds < 30, "No bot log line: " + line + "\n" + ReactLog);
            Frames(1);
            Thread.Sleep(1);
        }
    }

    /// <summary>Starts the program against the game server stand-in, until the map shows and the game is online.</summary>
    private void StartOnlineOnMap()
    {
        Server = new GameServer();
        StartHost(Server.Port);
        RunUntil("[STARTUP] Scene loaded: MAP");
        RunUntil("[NETWORK] Connected to the game server");
    }

    /// <summary>Loads the board scene for the level, as picked on the map, with one creature owned.</summary>
    private MVCSContext LoadBoard(int level)
    {
        RunUntil("[STARTUP] Scene loaded: MAP");
        Get<CreatureInventoryModel>().GetAll().Add(new CreatureVO { BalancingCreature = Get<BalancingCreatureModel>().GetCreatureById("300001") });
        ((AssetBundleModel)Get<IAssetBundleModel>()).PreloadAssets(new AssetBundlePreloadVO(() => { }, null) { AssetBundleNames = new List<string> { "300001" } });
        Frames(2);
        Get<ClientGameStateModel>().SelectedLevel = new LevelMapLevelBalancingVO
        {
            LevelOrdinal = level,
            BalancingLevelVo = new BoardLevelVO("Config/Boards/level_" + level, level, null, 1, level)
        };
        SceneManager.LoadScene(SceneLoader.Scene.BOARD.ToString());
        Frames(1);
        return (MVCSContext)GameObject.Find("BoardContext").GetComponent<com.elroria.puzzlerone.board.bootstrap.BoardBootstrap>().context;
    }

    /// <summary>
    /// From the map, the bot opens level 1 (unlocked already), plays it from the board's hints to a win (each move but the
    /// winning one offset against the limit of 25), saves and sends it, and goes on to level 2, closing its creature
    /// selection.
    /// </summary>
    [Fact]
    public void TheBotOpensAndPlaysTheLevelsOfItsRange()
    {
        StartOnlineOnMap();
        Program.PlaceAutoTestBot(1, 2);

        RunUntilLogged("Level completed: 1 Win");
        Assert.Contains("Level 1 is already unlocked.", ReactLog);
        Match moves = Regex.Match(Log, @"Level 1 complete: goals met after (\d+) of (\d+) moves");
        Assert.Equal(25 + int.Parse(moves.Groups[1].Value) - 1, int.Parse(moves.Groups[2].Value));
        RunUntilLogged("Opening level: 2");
        RunUntil("Game server: level finished WON: level 1");
        // Two creatures owned now: the bot closes the creature selection and plays the focused one.
        RunUntil("[CREATURES] Creature chosen: 300002");
        Assert.Equal(new[] { 1 }, Get<GameStateModel>().GetCompletedLevels().Select(level => level.Ordinal));
    }

    /// <summary>A level not reached yet is unlocked through the server: the game state it pushes, once taken.</summary>
    [Fact]
    public void ALockedLevelIsUnlockedThroughTheServer()
    {
        StartOnlineOnMap();
        var bot = new GameObject("Bot").AddComponent<Reactor>();
        bot.gameObject.AddComponent<MapNavigator>();
        bot.root = new Root { Child = new Action_IMapNavigator_UnlockLevel { levelOrdinal = new ReactVariableProxy<ReactInt>(new ReactInt { Value = 3 }) } };

        RunUntilLogged("Level 3 unlocked.");
        Assert.Equal(new[] { 1, 2 }, Get<GameStateModel>().GetCompletedLevels().Select(level => level.Ordinal));
    }

    /// <summary>
    /// Level 3 opened first by a new player: its unlock completes levels 1 and 2, whose creatures are owned, and so
    /// preloaded, before the level opens; the board shows with them and the bot plays it.
    /// </summary>
    [Fact]
    public void ALevelOpenedFirstOnANewPlayerShowsWithTheCreaturesOfTheLevelsBeforeIt()
    {
        StartOnlineOnMap();
        Program.PlaceAutoTestBot(3, 3);

        RunUntilLogged("Level completed: 3 Win");
        Assert.DoesNotContain("EXCEPTION", Log);
    }

    /// <summary>
    /// A board that takes no input for more than 180 s of game time (the bot plays at ten times the speed) ends the play:
    /// the level is saved and sent as a quit and the map comes back.
    /// </summary>
    [Fact]
    public void APlayWhoseBoardStaysBlockedEndsAsAQuit()
    {
        StartHost(ClosedPort());
        var board = LoadBoard(1);
        LevelResultVO result = null;
        board.injectionBinder.GetInstance<BoardCompleteGameSignal>().AddListener(levelResult => result = levelResult);
        board.injectionBinder.GetInstance<BoardDataModel>().InteractionEnabled = false;
        var bot = new GameObject("Bot").AddComponent<Reactor>();
        bot.gameObject.AddComponent<BoardNavigator>();
        bot.root = new Root { Child = new Action_IBoardNavigator_PlayLevel() };

        Frames(17, 1f);
        Assert.Null(result);
        Frames(2, 1f);

        Assert.Equal(FinishLevelTypeEnum.Quit, result.EndType);
        Assert.Contains("Level play failed due to interaction blocker timeout", ReactLog);
        Assert.Equal(SceneLoader.Scene.MAP, SceneLoader.Instance.CurrentScene);
    }
}
