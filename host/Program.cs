// The start. The host does Unity's part only: it registers the scenes and the objects each one holds, loads the
// main scene, and runs frames until the game quits or the frame limit given with --frames is reached.
// Options: --frames N (run N frames, then quit), --data DIR (the folder persistentDataPath points at), --server HOST:PORT
// (the game server the game connects to; by default this machine on the game's port), --bundles DIR (the folder that
// stands for the bundle server; by default the game's own folder of asset bundles), --push VALUE and
// --push-allowed LIST (what the device's notifications plugin answers; see stubs/NotificationsPlugin), --splunk FILE
// (the file where the Splunk events land; by default splunk-events.log in the data folder), --autotest [FIRST-LAST] (the
// main scene holds the auto-test bot, which plays the levels FIRST to LAST; by default from the first level to the last).
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Com.ElroRia.CasualUI;
using com.elroria.puzzlerone.common.fileLoading.constants;
using com.elroria.puzzlerone.common.pathconfig.builder;
using com.elroria.puzzlerone.main.bootstrap;
using com.elroria.puzzlerone.map.bootstrap;
using Core.Net;
using Core.Payment;
using CoreCommands = Pz.Protobuf.Raw.Client.Puzzlercore.Corecommands.CoreCommands;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public const string MainScene = "Main";
    private const float FrameTime = 1f / 60f;

    /// <summary>The levels the auto-test bot plays (0: the first, the last level of the map), where --autotest asks for it.</summary>
    public static (int First, int Last)? AutoTestLevels;

    public static int Main(string[] args)
    {
        int frames = -1;
        int autotest = Array.IndexOf(args, "--autotest");
        if (autotest >= 0)
        {
            string[] range = autotest + 1 < args.Length && !args[autotest + 1].StartsWith("--") ? args[autotest + 1].Split('-') : new[] { "0" };
            AutoTestLevels = (int.Parse(range[0]), int.Parse(range[range.Length - 1]));
        }
        for (int i = 0; i < args.Length - 1; i++)
        {
            switch (args[i])
            {
                case "--frames": frames = int.Parse(args[++i]); break;
                case "--data": Environment.SetEnvironmentVariable("GAME_DATA_DIR", args[++i]); break;
                case "--server": Environment.SetEnvironmentVariable("GAME_SERVER", args[++i]); break;
                case "--push": Environment.SetEnvironmentVariable("GAME_PUSH", args[++i]); break;
                case "--push-allowed": Environment.SetEnvironmentVariable("GAME_PUSH_ALLOWED", args[++i]); break;
                case "--bundles": Environment.SetEnvironmentVariable("GAME_BUNDLES", args[++i]); break;
                case "--splunk": Environment.SetEnvironmentVariable("SPLUNK_COLLECTOR", args[++i]); break;
            }
        }
        PointAtGameServer();
        PointAtBundleServer();
        SplunkService.CollectorFile = Environment.GetEnvironmentVariable("SPLUNK_COLLECTOR");
        RegisterScenes();
        SceneManager.LoadScene(MainScene);
        Run(frames);
        return 0;
    }

    /// <summary>
    /// Points the game at the server that the setting GAME_SERVER names (HOST:PORT), else at this machine: never at the
    /// address the game's code names.
    /// </summary>
    public static void PointAtGameServer()
    {
        string server = Environment.GetEnvironmentVariable("GAME_SERVER");
        if (string.IsNullOrEmpty(server)) server = "127.0.0.1:" + PuzzlerGameConstants.SERVER_PORT;
        int colon = server.LastIndexOf(':');
        EnvironmentConstants.GameServerAddressIp = server.Substring(0, colon);
        EnvironmentConstants.GameServerAddressPort = int.Parse(server.Substring(colon + 1));
    }

    /// <summary>
    /// Points the bundle server's path at the folder that the setting GAME_BUNDLES names; without it the game keeps its
    /// own folder of asset bundles.
    /// </summary>
    public static void PointAtBundleServer()
    {
        string bundles = Environment.GetEnvironmentVariable("GAME_BUNDLES");
        if (!string.IsNullOrEmpty(bundles)) BuildConfigData.Instance().ServerBundlePath = FileConstants.LocalProtocol + Path.GetFullPath(bundles);
    }

    /// <summary>What each scene holds: its root objects and their components.</summary>
    public static void RegisterScenes()
    {
        SceneManager.Register(MainScene, () =>
        {
            new GameObject("CoreNetwork", typeof(CoreNetworkPrefabSetup));
            SceneObject<CorePaymentPrefabSetup>("CorePayment", ("OTLCommandId", (int)CoreCommands.OPEN_TRANSACTION_LIST),
                ("FTACommandId", (int)CoreCommands.FINISH_TRANSACTION_LIST), ("VPPCommandId", (int)CoreCommands.VERIFY_PAYMENT_RECEIPT));
            new GameObject("CoreNotifications", typeof(CoreNotificationsPrefabSetup));
            new GameObject("CoreNanigans", typeof(CoreNanigansPrefabSetup));
            new GameObject("UI", typeof(CasualUIManager));
            new GameObject("SceneLoader", typeof(SceneLoader));
            new GameObject("MainContext", typeof(MainContextBootstrap));
            if (AutoTestLevels != null) PlaceAutoTestBot(AutoTestLevels.Value.First, AutoTestLevels.Value.Last);
        });
        SceneManager.Register(SceneLoader.Scene.MAP.ToString(), () =>
        {
            new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" }.transform.position = new Vector3(0f, 0f, -10f);
            new GameObject("MapView", typeof(MapView)).transform.SetParent(new GameObject("LevelMapContext", typeof(LevelMapContextBootstrap)).transform);
        });
        SceneManager.Register(SceneLoader.Scene.BOARD.ToString(), BoardScene.Build);
    }

    /// <summary>The auto-test bot's object, as the game's test build holds it in the main scene.</summary>
    public static void PlaceAutoTestBot(int firstLevelOrdinal, int lastLevelOrdinal)
    {
        var bot = new GameObject("AutoTestBot").AddComponent<AutoTestBot>();
        bot.FirstLevelOrdinal = firstLevelOrdinal;
        bot.LastLevelOrdinal = lastLevelOrdinal;
    }

    /// <summary>A scene object with the component T whose serialized fields hold the scene's values when it awakes.</summary>
    private static void SceneObject<T>(string name, params (string Field, object Value)[] serialized) where T : Component
    {
        var go = new GameObject(name);
        go.SetActive(false);
        T component = go.AddComponent<T>();
        foreach (var (field, value) in serialized)
        {
            typeof(T).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(component, value);
        }
        go.SetActive(true);
    }

    private static void Run(int frames)
    {
        var clock = Stopwatch.StartNew();
        double last = -FrameTime;
        for (int frame = 0; !Application.IsQuitting && (frames < 0 || frame < frames); frame++)
        {
            double now = clock.Elapsed.TotalSeconds;
            PlayerLoop.RunFrame((float)(now - last));
            last = now;
            int rest = (int)((now + FrameTime - clock.Elapsed.TotalSeconds) * 1000);
            if (rest > 0) Thread.Sleep(rest);
        }
        Application.Quit();
    }
}
