/// <summary>
/// Names which part of the game state model changed, such as lives or boosters.
/// </summary>
public enum GameStateModelUpdateEnum {
    Lives,
    UnlimitedLives,
    GameState,
    FinishLevel,
    ResetLevel,
    HardCurrency,
    Boosters,
    Creatures

}
