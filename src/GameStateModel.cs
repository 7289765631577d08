using System.Collections.Generic;
using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;

/// <summary>
/// The player's game state as the game holds it, with each finished level's score before its last play.
/// </summary>
public class GameStateModel
{
    private readonly Dictionary<int, int> previousScores = new Dictionary<int, int>();

    public GameState CurrentGameState { get; set; }

    public ulong HardCurrency { get; set; }

    public int CurrentLevelOrdinal { get; set; }

    public int StarBankAvailableXP { get; set; }

    public List<LevelState> GetCompletedLevels()
    {
        return CurrentGameState != null && CurrentGameState.CompletedLevels != null ? CurrentGameState.CompletedLevels : new List<LevelState>();
    }

    /// <summary>The level's score in the game state; 0 for a level not completed.</summary>
    public int GetScoreForLevel(int levelOrdinal)
    {
        LevelState level = GetCompletedLevels().Find(state => state.Ordinal == levelOrdinal);
        return level != null ? (int)level.Score : 0;
    }

    /// <summary>The level's score before its last play was saved; 0 for a first completion.</summary>
    public int GetPreviousScoreForLevel(int levelOrdinal)
    {
        int score;
        return previousScores.TryGetValue(levelOrdinal, out score) ? score : 0;
    }

    /// <summary>Puts the level's new state among the completed levels, keeping the score it had before.</summary>
    public void SaveLevelState(LevelState levelState, int previousScore)
    {
        if (CurrentGameState == null) CurrentGameState = new GameState();
        if (CurrentGameState.CompletedLevels == null) CurrentGameState.CompletedLevels = new List<LevelState>();
        CurrentGameState.CompletedLevels.RemoveAll(state => state.Ordinal == levelState.Ordinal);
        CurrentGameState.CompletedLevels.Add(levelState);
        previousScores[levelState.Ordinal] = previousScore;
    }
}
