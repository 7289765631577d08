using System.Collections.Generic;
using System.Linq;
using com.elroria.puzzlerone.common.fileLoading.model.assetbundles;
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;
using Com.Elroria.Echaplatformserver.Protobuf.Pushgamestate;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;
using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using GameCommands = Pz.Protobuf.Raw.Client.Puzzlergame.Gamecommands.GameCommands;

/// <summary>
/// A level ends on the board: its result is saved into the game state, sent to the server, and the map comes back.
/// </summary>
public class FinishLevelTests : HostRun
{
    private MVCSContext board;

    /// <summary>Starts the game with one creature owned, and the board scene for the level, as picked on the map.</summary>
    private void PlayLevel(int level)
    {
        RunUntil("[STARTUP] Scene loaded: MAP");
        Get<CreatureInventoryModel>().GetAll().Add(new CreatureVO { BalancingCreature = Get<BalancingCreatureModel>().GetCreatureById("300001") });
        ((AssetBundleModel)Get<IAssetBundleModel>()).PreloadAssets(new AssetBundlePreloadVO(() => { }, null) { AssetBundleNames = new List<string> { "300001" } });
        Frames(2);
        Get<GameStateModel>().CurrentLevelOrdinal = level;
        Get<ClientGameStateModel>().SelectedLevel = new LevelMapLevelBalancingVO
        {
            LevelOrdinal = level,
            BalancingLevelVo = new BoardLevelVO("Config/Boards/level_" + level, level, null, 1, level)
        };
        SceneManager.LoadScene(SceneLoader.Scene.BOARD.ToString());
        Frames(1);
        board = (MVCSContext)GameObject.Find("BoardContext").GetComponent<com.elroria.puzzlerone.board.bootstrap.BoardBootstrap>().context;
    }

    private void Complete(FinishLevelTypeEnum endType)
    {
        LevelResultVO result = board.injectionBinder.GetInstance<LevelResultVOFactory>().GetResultVO(endType);
        board.injectionBinder.GetInstance<BoardCompleteGameSignal>().Dispatch(result);
    }

    [Fact]
    public void AWonLevelIsSavedSentToTheServerAndTheMapComesBack()
    {
        Server = new GameServer();
        StartHost(Server.Port);
        PlayLevel(2);

        Complete(FinishLevelTypeEnum.Win);

        Assert.Equal(SceneLoader.Scene.MAP, SceneLoader.Instance.CurrentScene);
        Assert.Equal(new[] { 2 }, Get<GameStateModel>().GetCompletedLevels().Select(level => level.Ordinal));
        RunUntil("FinishLevelResponseHandlerCommand: OK");
        Assert.Contains("Game server: level finished WON: level 2, score 0", Log);
        Assert.Equal(0, Get<GameStateModel>().GetPreviousScoreForLevel(2));
    }

    [Fact]
    public void ALostLevelLeavesTheGameStateAndIsSentAsLost()
    {
        Server = new GameServer();
        StartHost(Server.Port);
        PlayLevel(1);

        Complete(FinishLevelTypeEnum.Lose);

        Assert.Empty(Get<GameStateModel>().GetCompletedLevels());
        RunUntil("FinishLevelResponseHandlerCommand: OK");
        Assert.Contains("Game server: level finished LOST: level 1", Log);
        Assert.Equal(SceneLoader.Scene.MAP, SceneLoader.Instance.CurrentScene);
    }

    [Fact]
    public void ACustomErrorReplyReplacesTheGameStateAndRefreshesTheMapOnlyWhenItShows()
    {
        StartHost(ClosedPort());
        RunUntil("[STARTUP] Scene loaded: MAP");
        int refreshes = 0;
        Get<RefreshMapSignal>().AddListener(() => refreshes++);
        var serverState = new GameState { CompletedLevels = new List<LevelState> { new LevelState { Ordinal = 1, Score = 300 } } };

        Reply(PushGameStateResponse.CustomError.INVALID_ACTION, serverState);
        Assert.Equal(300, Get<GameStateModel>().GetScoreForLevel(1));
        Assert.Equal(1, refreshes);
        Assert.Contains("FinishLevelResponseHandlerCommand: INVALID_ACTION", Log);

        SceneLoader.Instance.LoadScene(SceneLoader.Scene.BOARD);
        Reply(PushGameStateResponse.CustomError.PLAYER_CHEATED, new GameState { CompletedLevels = new List<LevelState>() });
        Assert.Empty(Get<GameStateModel>().GetCompletedLevels());
        Assert.Equal(1, refreshes);
    }

    private static void Reply(PushGameStateResponse.CustomError error, GameState gameState)
    {
        var reply = new PushGameStateResponse
        {
            Header = new ResponseHeader { Status = ResponseHeader.GeneralStatus.CUSTOM_ERROR },
            customError = error,
            GameState = gameState
        };
        Get<IServerCommandModel>().GetSignal(GameCommands.FINISH_LEVEL).Dispatch(reply.ToBytes(), (int)GameCommands.FINISH_LEVEL);
    }
}
