/*
 * Checks that the player's login, session and locally saved proto objects survive a restart, are
 * wiped by a reset, and can be saved, read and deleted through the game's signals. Each test works
 * in its own data folder, so any file found there was written by that test.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;
using com.elroria.puzzlerone.common.preferences;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;
using UnityEngine;
using Xunit;

public class PlayerDataTests : HostRun
{
    [Fact]
    public void TheLoginTheServerGivesIsSavedAndReadBackOnTheNextStart()
    {
        // The local server hands out the login, which is written to PlayerCredential.bin in the
        // data folder.
        Server = new GameServer();
        StartHost(Server.Port);
        RunUntil("SessionId saved");
        uint playerId = Get<IPlayerDataModel>().PelsaliaPlayerCredentials.PlayerId;
        string sessionId = Get<ISessionModel>().SessionId;
        Assert.NotEqual(0u, playerId);
        Assert.True(File.Exists(Path.Combine(DataDir, "PlayerCredential.bin")));

        // Quits and resets the loop but keeps the data folder and environment, so the second start
        // reads what the first saved; the checks follow StartHost without frames, so the login is
        // loaded during the start itself.
        Application.Quit();
        PlayerLoop.Reset();
        StartHost(Server.Port);

        Assert.Contains("Loaded PlayerID: " + playerId, Log);
        Assert.Equal(playerId, Get<IPlayerDataModel>().PelsaliaPlayerCredentials.PlayerId);
        Assert.Equal(sessionId, Get<ISessionModel>().SessionId);
    }

    [Fact]
    public void ResetWipesTheStoredLoginTheSessionAndTheProtoFiles()
    {
        StartHost(ClosedPort());
        // Fills every store the reset must empty: the login in the model, the session, and two
        // proto files.
        Get<IPlayerDataModel>().PelsaliaPlayerCredentials = new PlayerCredential { PlayerId = 7, ServerId = 1 };
        Get<SaveSessionDataSignal>().Dispatch("session-1");
        Get<LocalProtoSaveSignal>().Dispatch(new LocalProtoRequestVO(new GameState()));
        Get<LocalProtoSaveSignal>().Dispatch(new LocalProtoRequestVO(new PlayerCredential { PlayerId = 7 }));

        Get<ResetApplicationDataSignal>().Dispatch();

        Assert.False(Preferences.HasKey("playerId"));
        Assert.False(Preferences.HasKey("sessionId"));
        Assert.Equal(0u, Get<IPlayerDataModel>().PelsaliaPlayerCredentials.PlayerId);
        Assert.Null(Get<ISessionModel>().SessionId);
        // No .bin file may remain in the data folder after the reset.
        Assert.Empty(Directory.GetFiles(DataDir, "*.bin"));
    }

    [Fact]
    public void AProtoObjectIsSavedReadBackAndDeletedThroughTheSignals()
    {
        StartHost(ClosedPort());
        string file = Path.Combine(DataDir, "GameState.bin");
        var level = new LevelState { Ordinal = 4, Score = 900, Stars = 3 };
        var saved = new GameState { CompletedLevels = new List<LevelState> { level } };

        // Saving a GameState writes GameState.bin in the data folder.
        Get<LocalProtoSaveSignal>().Dispatch(new LocalProtoRequestVO(saved));
        Assert.True(File.Exists(file));
        var read = new GameState();
        // Reading fills the object passed in rather than returning a new one.
        Get<LocalProtoRequestSignal>().Dispatch(new LocalProtoRequestVO(read));
        LevelState readLevel = read.CompletedLevels.Single();
        Assert.Equal((4, 900u, 3), (readLevel.Ordinal, readLevel.Score, readLevel.Stars));

        Get<LocalProtoDeleteSignal>().Dispatch(new LocalProtoRequestVO(saved));
        Assert.False(File.Exists(file));
        var missing = new GameState();
        // Reading after the delete leaves the fresh object unchanged, so its CompletedLevels stays
        // null.
        Get<LocalProtoRequestSignal>().Dispatch(new LocalProtoRequestVO(missing));
        Assert.Null(missing.CompletedLevels);
    }
}
