using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;

/// <summary>
/// The player's game state as the game holds it.
/// </summary>
public class GameStateModel
{
    public GameState CurrentGameState { get; set; }

    public ulong HardCurrency { get; set; }

    public int CurrentLevelOrdinal { get; set; }
}
