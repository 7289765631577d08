using System.Collections.Generic;
using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;

/// <summary>
/// The player's game state as the game holds it, and the one it replaced, whose scores tell what a level finish
/// changed. A level's score is 0 while it is not completed.
/// </summary>
public class GameStateModel
{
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

    public int GetScoreForLevel(int levelOrdinal)
    {
        return GetScore(CurrentGameState, levelOrdinal);
    }

    public int GetPreviousScoreForLevel(int levelOrdinal)
    {
        return GetScore(PreviousGameState, levelOrdinal);
    }

    private static int GetScore(GameState gameState, int levelOrdinal)
    {
        LevelState level = gameState != null && gameState.CompletedLevels != null ? gameState.CompletedLevels.Find(state => state.Ordinal == levelOrdinal) : null;
        return level != null ? (int)level.Score : 0;
    }
}
