/*
 * Plays a level to its end and checks what follows: the completed level in the game state, the
 * finish sent to the server, the win floater, the last hurray, friend updates and the handling of
 * custom error replies. StartGame starts the host, waits for the map, adds creature 300001 to the
 * inventory and preloads its bundle. PlayLevel starts a level through the map's signal and then
 * takes the board scene's context, which GetBoard reads from, so calls must come in that order.
 * MeetTheGoal rewrites the pieces from KnownBoard, makes the switch that meets the goal and waits
 * for the win floater.
 */
using System.Collections.Generic;
using System.Linq;
using com.elroria.puzzlerone.common.fileLoading.model.assetbundles;
using Com.ElroRia.CasualUI;
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;
using Com.Elroria.Echaplatformserver.Protobuf.Pushgamestate;
using Pz.Protobuf.Raw.Client.Puzzlercore.Friends.Fetchpublicplayerinfo;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;
using GameCommands = Pz.Protobuf.Raw.Client.Puzzlergame.Gamecommands.GameCommands;

/// <summary>
/// A level ends on the board: its result is saved into the game state, sent to the server, and the map comes back.
/// </summary>
public class FinishLevelTests : HostRun
{
    /// <summary>Level 1 as BeatTests lays it out: switching (2,2) and (2,3) makes the row of five 1s that meets its goal.</summary>
    private static readonly string[] KnownBoard = { "1234512", "3451234", "5113451", "1121123", "4512343", "1235244", "3451433" };

    /// <summary>
    /// The board scene's context, set by PlayLevel; GetBoard fails until a level has started.
    /// </summary>
    private MVCSContext board;

    private T GetBoard<T>()
    {
        return board.injectionBinder.GetInstance<T>();
    }

    /// <summary>Starts the game with one creature owned, once the map shows.</summary>
    private void StartGame(int port)
    {
        StartHost(port);
        RunUntilMapShown();
        Get<CreatureInventoryModel>().GetAll().Add(new CreatureVO { BalancingCreature = Get<BalancingCreatureModel>().GetCreatureById("300001") });
        ((AssetBundleModel)Get<IAssetBundleModel>()).PreloadAssets(new AssetBundlePreloadVO(() => { }, null) { AssetBundleNames = new List<string> { "300001" } });
        Frames(2);
    }

    /// <summary>Starts the level from the map, whose start loads the board scene.</summary>
    private void PlayLevel(int level)
    {
        GetMap<RequestLevelStartSignal>().Dispatch(new LevelStartRequestPayloadVO(GetMap<LevelMapLayoutModel>().GetLevelByOrdinal(level), StartLevelTypeEnum.Start));
        Frames(2);
        // The context is found through the object named BoardContext, which exists only after the
        // level start has loaded the board scene.
        board = (MVCSContext)GameObject.Find("BoardContext").GetComponent<com.elroria.puzzlerone.board.bootstrap.BoardBootstrap>().context;
    }

    /// <summary>Plays level 1 to its goal, with the given moves left after the move that meets it.</summary>
    private void MeetTheGoal(int port, int movesLeft)
    {
        StartGame(port);
        PlayLevel(1);
        BoardVO boardVo = GetBoard<BoardDataModel>().BoardVo;
        foreach (BoardPieceVO piece in boardVo.PieceList)
        {
            // Each piece gets the balancing entry whose id is the digit at its row and column in
            // KnownBoard. Subtracting '0' turns the character into that id, so '5' gives 5.
            piece.BalancingPieceVo = Get<BoardBalancingModel>().GetBalancingPieceById(KnownBoard[piece.Row][piece.Column] - '0');
        }
        // One move for the switch plus movesLeft, so after it exactly movesLeft remain: a
        // movesLeft of 3 sets the maximum to 4.
        GetBoard<BoardDataModel>().MovesMax = 1 + movesLeft;
        GetBoard<SwitchPiecesTrigger>().Execute(new SwitchPieceVO { SwitchedPiece = boardVo.GetPieceAtTile(2, 3), RelatedPiece = boardVo.GetPieceAtTile(2, 2) });
        // Frames of 0.05 run until the win floater opens. The 2000-frame bound stops a board that
        // never wins instead of looping forever.
        for (int frame = 0; !UI.ExistOpenWindow(UIDialogConstants.WIN_LEVEL_FLOATER); frame++)
        {
            Assert.True(frame < 2000, "No win floater");
            Frames(1, 0.05f);
        }
        Frames(1);
    }

    private static CasualUIManager UI
    {
        get { return CasualUIManager.Instance; }
    }

    private static void CloseWinFloater()
    {
        UI.GetOpenWindow(UIDialogConstants.WIN_LEVEL_FLOATER).GetComponent<IWindow>().CloseButton.Invoke();
    }

    private void Complete(FinishLevelTypeEnum endType)
    {
        // The board's factory builds the result for the given end type, and the result is
        // dispatched as if the board had completed.
        LevelResultVO result = GetBoard<LevelResultVOFactory>().GetResultVO(endType);
        GetBoard<BoardCompleteGameSignal>().Dispatch(result);
    }

    [Fact]
    public void TheWinFloaterOfALevelWonOnItsLastMoveFinishesItAndTheMapComesBack()
    {
        // Tests that wait for the server's finish reply create a GameServer and start on its port;
        // the others start on ClosedPort().
        Server = new GameServer();
        MeetTheGoal(Server.Port, 0);
        WinLevelFloaterContent content = UI.GetOpenWindow(UIDialogConstants.WIN_LEVEL_FLOATER).GetComponentInChildren<WinLevelFloaterContent>();
        Assert.Equal("All berries collected!", content.transform.GetComponentInChildren<TMPro.TextMeshProUGUI>().text);
        Assert.NotNull(content.transform.GetComponentInChildren<UnityEngine.UI.Image>().sprite);

        CloseWinFloater();

        // Level 1 is in the game state as completed right after the floater closes, before the
        // server's reply is awaited.
        Assert.Equal(new[] { 1 }, Get<GameStateModel>().GetCompletedLevels().Select(level => level.Ordinal));
        RunUntil("FinishLevelResponseHandlerCommand: OK");
        Assert.Contains("Game server: level finished WON: level 1, score 0", Log);
        RunUntil("[UI] Floater of the player over level 2");
        Assert.Equal(LevelMapLevelStatusEnum.Cleared, GetMap<LevelMapProgressHelper>().GetLevelStatus(GetMap<LevelMapLayoutModel>().GetLevelByOrdinal(1)));
    }

    [Fact]
    public void ASecondStartReadsBackTheSavedGameStateWithTheLevelTheFirstWon()
    {
        Server = new GameServer();
        MeetTheGoal(Server.Port, 0);
        CloseWinFloater();
        RunUntil("[UI] Floater of the player over level 2");

        // The second start runs against the same server, which must still hold the state the first
        // run pushed.
        Application.Quit();
        PlayerLoop.Reset();
        // The log length marks where the second run begins, so RunUntil only searches lines after
        // it; otherwise the first run's identical floater line would match at once.
        int secondStart = Log.Length;
        StartHost(Server.Port);

        RunUntil("[UI] Floater of the player over level 2", secondStart);
        Frames(2);
        GetMap<ShowStartLevelDialogSignal>().Dispatch(GetMap<LevelMapLayoutModel>().GetLevelByOrdinal(2));
        RunUntil("Window " + UIDialogConstants.START_LEVEL + " opened", secondStart);
    }

    [Fact]
    public void TheWinFloaterClosedWithMovesLeftAppliesTheLastHurrayWhichThenFinishesTheLevel()
    {
        // Three moves remain after the goal is met, so closing the floater leads to the last
        // hurray instead of a direct finish.
        MeetTheGoal(ClosedPort(), 3);

        CloseWinFloater();

        Assert.True(GetBoard<BoardDataModel>().BoardVo.ProcessingStateVo.LastHurrayApplied);
        // Right after the close the level is not yet finished, because the last hurray still has
        // to play out.
        Assert.DoesNotContain("Level 1 finished", Log);
        // Frames run until the scene leaves BOARD, under the same 2000-frame bound.
        for (int frame = 0; SceneLoader.Instance.CurrentScene == SceneLoader.Scene.BOARD; frame++)
        {
            Assert.True(frame < 2000, "The level is not finished");
            Frames(1, 0.05f);
        }
        Assert.Contains("[BOARD] Last hurray: 3 moves left turned into line pieces", Log);
        Assert.Contains("[BOARD] Level 1 finished: Win", Log);
        Assert.False(UI.ExistOpenWindow(UIDialogConstants.WIN_LEVEL_FLOATER));
    }

    [Fact]
    public void ALostLevelLeavesTheGameStateAndIsSentAsLost()
    {
        Server = new GameServer();
        StartGame(Server.Port);
        PlayLevel(1);

        Complete(FinishLevelTypeEnum.Lose);

        // A loss adds nothing to the completed levels.
        Assert.Empty(Get<GameStateModel>().GetCompletedLevels());
        RunUntil("FinishLevelResponseHandlerCommand: OK");
        Assert.Contains("Game server: level finished LOST: level 1", Log);
        Assert.Equal(SceneLoader.Scene.MAP, SceneLoader.Instance.CurrentScene);
    }

    [Fact]
    public void AWonLevelShowsTheFriendItPassedOnAFirstWinOrBeatOnAReplay()
    {
        StartGame(ClosedPort());
        // The friend has 1000 on level 1 and the player 800. Winning level 2 therefore passes the
        // friend, and replaying level 1 with 1200 beats 1000.
        Get<IFriendsModel>().Friends = new List<PublicPlayerInfo>
        {
            new PublicPlayerInfo
            {
                Credentials = new ExternalPlatformCredential { PlatformUserId = "10002" },
                LevelData = new List<LevelState> { new LevelState { Ordinal = 1, Score = 1000 } }
            }
        };
        Get<GameStateModel>().CurrentGameState = new GameState { CompletedLevels = new List<LevelState> { new LevelState { Ordinal = 1, Score = 800 } } };

        PlayLevel(2);
        Complete(FinishLevelTypeEnum.Win);
        var passed = (FriendUpdateDialogVO)UI.Properties.GetProperties(UIDialogConstants.FRIEND_UPDATE);
        Assert.Equal((FriendEventType.Passed, 2), (passed.EventType, passed.LevelNumber));

        // The friend update window is destroyed so that the next check reads the replay's
        // properties, not the first win's.
        UI.DestroyWindow(UIDialogConstants.FRIEND_UPDATE);
        PlayLevel(1);
        LevelResultVO replay = GetBoard<LevelResultVOFactory>().GetResultVO(FinishLevelTypeEnum.Win);
        // 1200 is above both the friend's 1000 and the player's stored 800.
        replay.Score = 1200;
        GetBoard<BoardCompleteGameSignal>().Dispatch(replay);
        var beaten = (FriendUpdateDialogVO)UI.Properties.GetProperties(UIDialogConstants.FRIEND_UPDATE);
        Assert.Equal((FriendEventType.Beaten, 1, 1200, 1000), (beaten.EventType, beaten.LevelNumber, beaten.PlayerScore, beaten.FriendScore));
    }

    [Fact]
    public void ACustomErrorReplyReplacesTheGameStateAndRefreshesTheMapOnlyWhenItShows()
    {
        StartGame(ClosedPort());
        int refreshes = 0;
        Get<RefreshMapSignal>().AddListener(() => refreshes++);
        var serverState = new GameState { CompletedLevels = new List<LevelState> { new LevelState { Ordinal = 1, Score = 300 } } };

        // The reply is dispatched straight to the finish-level signal, as if the server had sent
        // it. The map shows, so the state is replaced and the map refreshes once.
        Reply(PushGameStateResponse.CustomError.INVALID_ACTION, serverState);
        Assert.Equal(300, Get<GameStateModel>().GetScoreForLevel(1));
        Assert.Equal(1, refreshes);
        Assert.Contains("FinishLevelResponseHandlerCommand: INVALID_ACTION", Log);
        RunUntil("[UI] Floater of the player over level 2");

        // While the board shows, the second reply still replaces the game state, but the map is
        // not refreshed, so the count stays at one.
        PlayLevel(1);
        Reply(PushGameStateResponse.CustomError.PLAYER_CHEATED, new GameState { CompletedLevels = new List<LevelState>() });
        Assert.Empty(Get<GameStateModel>().GetCompletedLevels());
        Assert.Equal(1, refreshes);
    }

    private static void Reply(PushGameStateResponse.CustomError error, GameState gameState)
    {
        // The header marks CUSTOM_ERROR, and the reply carries the given error code and game
        // state. The reply is serialised with ToBytes and sent together with the finish-level
        // command id.
        var reply = new PushGameStateResponse
        {
            Header = new ResponseHeader { Status = ResponseHeader.GeneralStatus.CUSTOM_ERROR },
            customError = error,
            GameState = gameState
        };
        Get<IServerCommandModel>().GetSignal(GameCommands.FINISH_LEVEL).Dispatch(reply.ToBytes(), (int)GameCommands.FINISH_LEVEL);
    }
}
