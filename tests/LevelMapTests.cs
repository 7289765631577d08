/*
 * Drives the map scene through a started player. Each test starts the host against either a closed
 * port, where no server answers, or a local game server, and runs frames until the log shows the
 * map. It then checks the built layout, taps and swipes turned into signals, the start-level and
 * get-lives dialogs, the server's start reply, the level-unlock cheat, friend update dialogs and
 * friends' floaters. Tests reach models through the main context (Get) or the map scene's context
 * (GetMap). They drive the game by dispatching its signals directly, then run frames so the UI can
 * react.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Com.Elroria.Echaplatformserver.Protobuf.Pushgamestate;
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;
using Com.ElroRia.CasualUI;
using com.elroria.puzzlerone.map.bootstrap;
using Pz.Protobuf.Raw.Client.Puzzlercore.Friends.Fetchpublicplayerinfo;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;
using GameCommands = Pz.Protobuf.Raw.Client.Puzzlergame.Gamecommands.GameCommands;

/// <summary>
/// The map scene, loaded by the start: the map built from its data, the players' floaters, a level picked on it, and the
/// level start.
/// </summary>
public class LevelMapTests : HostRun
{
    /// <summary>
    /// Name of the start-level window, used both to wait for its "opened" log line and to ask the
    /// UI manager whether it is open.
    /// </summary>
    private static readonly string StartLevel = UIDialogConstants.START_LEVEL;

    /// <summary>The program started and the map scene shown with the player's floater on it.</summary>
    private void StartOnMap(int port)
    {
        // StartHost only loads the main scene and nothing happens until frames run, so
        // RunUntilMapShown must follow before any map object can be found.
        StartHost(port);
        RunUntilMapShown();
    }

    /// <summary>
    /// Finds a child of the map view by a slash-separated path; throws once the LevelMapContext
    /// object is gone, because GameObject.Find then returns null.
    /// </summary>
    private static Transform Map(string path)
    {
        return GameObject.Find("LevelMapContext").transform.Find("MapView/" + path);
    }

    /// <summary>
    /// Read anew on each use, so it reflects floaters added or removed since the last read.
    /// </summary>
    private static PlayersFloatersContainerView Floaters
    {
        get { return Map("LevelMapPlayersContainer").GetComponent<PlayersFloatersContainerView>(); }
    }

    /// <summary>A tap on the screen where the camera shows the world point (the player's floater covers the middle of the
    /// marker of the player's level).</summary>
    private static void Tap(Vector3 world)
    {
        // For an orthographic camera centred on the screen the visible height is orthographicSize
        // * 2 units; with a screen 1080 pixels high and an orthographicSize of 540, one unit is
        // one pixel, so a point 340 units below the camera is tapped 340 pixels below the screen's
        // middle.
        Camera camera = Camera.main;
        float pixelsPerUnit = Screen.height / (camera.orthographicSize * 2f);
        Vector3 offset = world - camera.transform.position;
        EasyTouch.SimpleTap(new Vector2(Screen.width / 2f + offset.x * pixelsPerUnit, Screen.height / 2f + offset.y * pixelsPerUnit));
        // Two frames let the touch handling, and the signals it dispatches, run before the caller
        // checks the result.
        Frames(2);
    }

    /// <summary>
    /// Windows open on later frames, so callers run frames before asking.
    /// </summary>
    private static bool IsOpen(string dialog)
    {
        return CasualUIManager.Instance.ExistOpenWindow(dialog);
    }

    /// <summary>
    /// No server here, so the map is built from the local data alone; the touch listener is added
    /// after the start, so only the swipe below is counted.
    /// </summary>
    [Fact]
    public void TheMapIsBuiltFromItsDataWithThePlayerOverTheCurrentLevelAndPassesTouchesOn()
    {
        StartOnMap(ClosedPort());
        int touched = 0;
        GetMap<MapTouchedSignalSignal>().AddListener(() => touched++);

        // The counts and positions must agree with the map data the start loads, so a change to
        // that data changes these numbers.
        Assert.Contains("[UI] Level map built: 2 background slices, 3 levels, 1 friend gates", Log);
        Assert.Equal(new Vector3(0, 1024, 0), Map("LevelMapBackgrounds/LevelMapBackground_1").position);
        Assert.Equal(new Vector3(150, 0, -1), Map("LevelMapLevelNodes/LevelMapLevel_2").position);
        Assert.Equal(new Vector3(0, 600, 0), Map("LevelMapFriendGates/LevelMapFriendGate_1").position);
        Assert.True(SceneLoader.Instance.CustomLoadingFinished);
        // Single() fails the test unless exactly one floater exists: the player's own, as no login
        // has brought in friends.
        PlayerFloaterView me = Floaters.PlayerFloaters.Values.Single();
        Assert.True(me.IsMe);
        Assert.Equal(new Vector3(0, -300, -2), me.transform.position);

        // A 40-pixel upward swipe from (500, 500) must reach the map touch signal exactly once.
        EasyTouch.Swipe(new Vector2(500, 500), new Vector2(0, 40));

        Assert.Equal(1, touched);
    }

    /// <summary>
    /// The window opens only after its bundles load, which takes real time, so the test waits for
    /// the window's log line rather than counting frames.
    /// </summary>
    [Fact]
    public void ALevelMarkerTappedOpensTheStartLevelDialogOnceItsBundlesAreLoaded()
    {
        StartOnMap(ClosedPort());

        // Aimed at y -340, 40 units below the floater at (0, -300), so the tap lands on the level
        // 1 marker rather than on the floater.
        Tap(new Vector3(0, -340));
        RunUntil("Window " + StartLevel + " opened");

        // Opening the dialog selects level 1; the later tap on level 2's node at (150, 0) must
        // leave the selection at 1.
        Assert.Equal(1, Get<GameStateModel>().CurrentLevelOrdinal);
        Tap(new Vector3(150, 0));
        Assert.Equal(1, Get<GameStateModel>().CurrentLevelOrdinal);
    }

    /// <summary>
    /// The dialog signal is dispatched directly, without taps; level 2 lies beyond the player's
    /// current level 1.
    /// </summary>
    [Fact]
    public void ALockedLevelOpensNothingAndWithNoLivesTheGetLivesDialogOpens()
    {
        StartOnMap(ClosedPort());
        var levels = GetMap<LevelMapLayoutModel>();

        GetMap<ShowStartLevelDialogSignal>().Dispatch(levels.GetLevelByOrdinal(2));
        // Three frames give any window time to open; neither may open, and the selection stays at
        // its start value 0.
        Frames(3);
        Assert.False(IsOpen(StartLevel) || IsOpen(UIDialogConstants.GET_LIVES));
        Assert.Equal(0, Get<GameStateModel>().CurrentLevelOrdinal);

        // With lives at 0, even level 1 must open the get-lives window instead of the start-level
        // window, and must not select the level.
        Get<GameStateModel>().Lives = 0;
        GetMap<ShowStartLevelDialogSignal>().Dispatch(levels.GetLevelByOrdinal(1));
        Frames(3);
        Assert.True(IsOpen(UIDialogConstants.GET_LIVES));
        Assert.False(IsOpen(StartLevel));
        Assert.Equal(0, Get<GameStateModel>().CurrentLevelOrdinal);
    }

    [Fact]
    public void ALevelStartIsAnsweredByTheServerAndTheBoardSceneLoadsWithTheLevel()
    {
        Server = new GameServer();
        StartHost(Server.Port);
        // Waits for the saved session before the map, so the login with the local server has
        // finished when the start request is sent.
        RunUntil("SessionId saved");
        RunUntilMapShown();
        // Set to 2 so the last assertion can show that a successful level start resets it to 0.
        Get<ClientGameStateModel>().EndLevelSalesUsed = 2;

        // Requests level 2 as a retry through the map's signal; the server's OK reply is what
        // moves the game to the board scene.
        GetMap<RequestLevelStartSignal>().Dispatch(new LevelStartRequestPayloadVO(GetMap<LevelMapLayoutModel>().GetLevelByOrdinal(2), StartLevelTypeEnum.Retry));
        RunUntil("StartLevelResponseHandlerCommand: OK");

        // By the OK line the board scene is current and the map's context object is gone, so
        // GetMap can no longer be used from here on.
        Assert.Equal(SceneLoader.Scene.BOARD, SceneLoader.Instance.CurrentScene);
        Assert.Null(GameObject.Find("LevelMapContext"));
        // The board's build line is already in the log, but its ready line may come frames later,
        // so the test waits for it.
        Assert.Contains("[BOARD] Board of level 2 made from Config/Boards/level_2", Log);
        RunUntil("[BOARD] Board ready: level 2");
        Assert.Equal(new[] { "300001", "300002" }, Get<CreatureInventoryModel>().GetAll().ConvertAll(creature => creature.BalancingCreature.Id));
        Assert.Equal((2, StartLevelTypeEnum.Retry), (Get<ClientGameStateModel>().SelectedLevel.LevelOrdinal, Get<ClientGameStateModel>().LevelStartType));
        Assert.Equal(0, Get<ClientGameStateModel>().EndLevelSalesUsed);
    }

    [Fact]
    public void AStartReplyThatThePlayerCheatedTakesTheServersGameStateAndSavesIt()
    {
        // No server here: the reply is built by hand and fed, as bytes, to the signal registered
        // for START_LEVEL, as a received server message would be.
        StartHost(ClosedPort());
        RunUntil("[STARTUP] Scene loaded: MAP");
        // Stays null if the tracking signal never fires; reading tracked.GameEvent below then
        // throws and fails the test.
        GameEventVo tracked = null;
        Get<TrackGamePlayEventSignal>().AddListener(vo => tracked = vo);
        Get<ClientGameStateModel>().EndLevelSalesUsed = 2;
        var reply = new PushGameStateResponse
        {
            Header = new ResponseHeader { Status = ResponseHeader.GeneralStatus.CUSTOM_ERROR },
            customError = PushGameStateResponse.CustomError.PLAYER_CHEATED,
            GameState = new GameState { CompletedLevels = new List<LevelState> { new LevelState { Ordinal = 1, Score = 10 } } }
        };

        // The second argument is the command id the handler is told the payload belongs to.
        Get<IServerCommandModel>().GetSignal(GameCommands.START_LEVEL).Dispatch(PushGameStateResponse.SerializeToBytes(reply), (int)GameCommands.START_LEVEL);

        Assert.Equal(EGameEvent.PlayerCheated, tracked.GameEvent);
        // The server's state replaces the local one, leaving level 1 with score 10 as the only
        // completed level, and is written to GameState.bin in the test's data folder.
        Assert.Equal(10u, Get<GameStateModel>().GetCompletedLevels().Single().Score);
        Assert.True(File.Exists(Path.Combine(DataDir, "GameState.bin")));
        // Unlike a successful start, the cheated reply leaves the sales counter at 2.
        Assert.Equal(2, Get<ClientGameStateModel>().EndLevelSalesUsed);
    }

    [Fact]
    public void TheBotsCheatUnlocksALevelByPushingTheGameStateToTheServer()
    {
        // Needs the local server, since the unlock only completes when the server answers the
        // game-state push.
        Server = new GameServer();
        StartHost(Server.Port);
        RunUntil("SessionId saved");
        RunUntilMapShown();
        var updates = new List<GameStateModelUpdateEnum>();
        // Added after the start, so only updates caused by the cheat are recorded; exactly one
        // GameState update must follow.
        Get<GameStateModelUpdatedSignal>().AddListener(updates.Add);

        GetMap<LevelMapCheatHelper>().UnlockLevel(3);
        RunUntil("PushGameStateResponseHandlerCommand handles the response");

        Assert.Equal(new[] { GameStateModelUpdateEnum.GameState }, updates);
        // Unlocking level 3 marks levels 1 and 2 completed, which makes 3 the player's current
        // level on the map.
        Assert.Equal(new[] { 1, 2 }, Get<GameStateModel>().GetCompletedLevels().Select(level => level.Ordinal));
        Assert.Equal(3, GetMap<LevelMapProgressHelper>().GetPlayerCurrentLevel().LevelOrdinal);
    }

    [Fact]
    public void AFriendBeatenOnAReplayAndAFriendPassedOnAFirstWinAreShown()
    {
        // Runs without waiting for the map: the friend checks need only the models, the friends
        // list and the UI manager.
        StartHost(ClosedPort());
        var gameState = Get<GameStateModel>();
        Get<IFriendsModel>().Friends = new List<PublicPlayerInfo>
        {
            new PublicPlayerInfo
            {
                // Friend 10002 has 1000 points on level 1, the score the player's scores are
                // measured against.
                Credentials = new ExternalPlatformCredential { PlatformUserId = "10002" },
                LevelData = new List<LevelState> { new LevelState { Ordinal = 1, Score = 1000 } }
            }
        };
        gameState.CurrentLevelOrdinal = 1;
        // Two states in a row on level 1, first 800 (below the friend's 1000) and then 1200 (above
        // it), so the checks that follow see a replay that went past the friend.
        gameState.CurrentGameState = new GameState { CompletedLevels = new List<LevelState> { new LevelState { Ordinal = 1, Score = 800 } } };
        gameState.CurrentGameState = new GameState { CompletedLevels = new List<LevelState> { new LevelState { Ordinal = 1, Score = 1200 } } };

        // On this replay the passed check opens nothing; only the beaten check opens the friend
        // update window, whose data is read from the UI manager's properties for that window.
        Get<FriendUpdateCheckPassedSignal>().Dispatch();
        Assert.False(IsOpen(UIDialogConstants.FRIEND_UPDATE));
        Get<FriendUpdateCheckBeatenSignal>().Dispatch();
        var beaten = (FriendUpdateDialogVO)CasualUIManager.Instance.Properties.GetProperties(UIDialogConstants.FRIEND_UPDATE);
        Assert.Equal((FriendEventType.Beaten, 1, 1200, 1000), (beaten.EventType, beaten.LevelNumber, beaten.PlayerScore, beaten.FriendScore));

        // Destroyed so that the next IsOpen checks start with no friend update open.
        CasualUIManager.Instance.DestroyWindow(UIDialogConstants.FRIEND_UPDATE);
        gameState.CurrentLevelOrdinal = 2;
        // Level 2 is now current and won for the first time with 500: the beaten check opens
        // nothing, and the passed check opens the window for level 2.
        gameState.CurrentGameState = new GameState { CompletedLevels = new List<LevelState> { new LevelState { Ordinal = 1, Score = 1200 }, new LevelState { Ordinal = 2, Score = 500 } } };
        Get<FriendUpdateCheckBeatenSignal>().Dispatch();
        Assert.False(IsOpen(UIDialogConstants.FRIEND_UPDATE));
        Get<FriendUpdateCheckPassedSignal>().Dispatch();
        var passed = (FriendUpdateDialogVO)CasualUIManager.Instance.Properties.GetProperties(UIDialogConstants.FRIEND_UPDATE);
        Assert.Equal((FriendEventType.Passed, 2), (passed.EventType, passed.LevelNumber));
    }

    [Fact]
    public void TheFriendsFloatersComeWithTheFacebookLoginAndGoWithTheLogout()
    {
        // Read when the program starts, so it is set before StartOnMap; Dispose clears it again.
        Environment.SetEnvironmentVariable("FACEBOOK_TEST_USER", "10001");
        StartOnMap(ClosedPort());

        // The assertions follow the login dispatch without running frames, so the friends'
        // floaters must exist right after it.
        Get<FacebookLoginSignal>().Dispatch();

        Assert.Contains("[UI] Floater of friend 10002 over level 1", Log);
        // Three floaters by key, the player's own and two friends', all stacked on level 1.
        Assert.Equal(new[] { "", "10002", "10003" }, Floaters.PlayerFloaters.Keys.OrderBy(id => id));
        Assert.Equal(3, Floaters.PlayerStackManagers[1].transform.childCount);
        var lifeRequests = new List<string>();
        Get<FBSendLifeRequestSignal>().AddListener(ids => lifeRequests.AddRange(ids));
        // The first interaction moves the friend's floater, which sits at local y 90 after 70
        // frames (about 1.2 seconds at 1/60), and sends no request; a second interaction sends a
        // life request for that friend alone.
        Floaters.PlayerFloaters["10002"].OnMapInteraction();
        Frames(70);
        Assert.Equal(new Vector3(0, 90, 0), Floaters.PlayerFloaters["10002"].transform.localPosition);
        Assert.Empty(lifeRequests);
        Floaters.PlayerFloaters["10002"].OnMapInteraction();
        Assert.Equal(new[] { "10002" }, lifeRequests);

        // The logout removes the friends' floaters within one frame, leaving only the player's.
        Get<DisconnectFacebookSuccessSignal>().Dispatch();
        Frames(1);

        Assert.True(Floaters.PlayerFloaters.Single().Value.IsMe);
    }

    /// <summary>
    /// Clears the login variable before the shared cleanup, so a later test (tests run one at a
    /// time) does not start logged in.
    /// </summary>
    public override void Dispose()
    {
        Environment.SetEnvironmentVariable("FACEBOOK_TEST_USER", null);
        base.Dispose();
    }
}
