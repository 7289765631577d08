using System.Collections.Generic;
using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;

/// <summary>
/// The player's game state as the game holds it.
/// </summary>
public class GameStateModel
{
    public GameState CurrentGameState { get; set; }

    public ulong HardCurrency { get; set; }

    public int CurrentLevelOrdinal { get; set; }

    public int StarBankAvailableXP { get; set; }

    public List<LevelState> GetCompletedLevels()
    {
        return CurrentGameState != null && CurrentGameState.CompletedLevels != null ? CurrentGameState.CompletedLevels : new List<LevelState>();
    }
}
