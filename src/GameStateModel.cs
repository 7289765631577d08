using System.Collections.Generic;
using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;

/// <summary>
/// The player's game state as the game holds it, and the one it replaced, with each finished level's score before its
/// last play.
/// </summary>
public class GameStateModel
{
    private readonly Dictionary<int, int> previousScores = new Dictionary<int, int>();
    private GameState _currentGameState;

    public GameState CurrentGameState
    {
        get { return _currentGameState; }
        set
        {
            PreviousGameState = _currentGameState;
            _currentGameState = value;
        }
    }

    public GameState PreviousGameState { get; private set; }

    public ulong HardCurrency { get; set; }

    public int CurrentLevelOrdinal { get; set; }

    public int StarBankAvailableXP { get; set; }

    public List<LevelState> GetCompletedLevels()
    {
        return CurrentGameState != null && CurrentGameState.CompletedLevels != null ? CurrentGameState.CompletedLevels : new List<LevelState>();
    }

    public int Lives { get; set; } = PuzzlerGameConstants.MAX_LIVES;

    /// <summary>The level's score in the game state; 0 for a level not completed.</summary>
    public int GetScoreForLevel(int levelOrdinal)
    {
        return GetScore(CurrentGameState, levelOrdinal);
    }

    /// <summary>
    /// The level's score before its last play was saved (0 for a first completion), else its score in the game state
    /// that the current one replaced.
    /// </summary>
    public int GetPreviousScoreForLevel(int levelOrdinal)
    {
        int score;
        return previousScores.TryGetValue(levelOrdinal, out score) ? score : GetScore(PreviousGameState, levelOrdinal);
    }

    private static int GetScore(GameState gameState, int levelOrdinal)
    {
        LevelState level = gameState != null && gameState.CompletedLevels != null ? gameState.CompletedLevels.Find(state => state.Ordinal == levelOrdinal) : null;
        return level != null ? (int)level.Score : 0;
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
