/// <summary>
/// Where the player stands on the level map, from the completed levels of the game state.
/// </summary>
public class LevelMapProgressHelper
{
	[Inject]
	public GameStateModel GameStateModel { get; set; }

	[Inject]
	public LevelMapLayoutModel LevelMapLayoutModel { get; set; }

	/// <summary>
	/// The level after the highest completed one, or the last level of the map once all are completed.
	/// </summary>
	public LevelMapLevelBalancingVO GetPlayerCurrentLevel()
	{
		int ordinal = 1;
		foreach (var level in GameStateModel.CurrentGameState.CompletedLevels)
		{
			if (level.Ordinal >= ordinal)
			{
				ordinal = level.Ordinal + 1;
			}
		}
		return LevelMapLayoutModel.GetLevelByOrdinal(ordinal) ?? LevelMapLayoutModel.GetLevelByOrdinal(LevelMapLayoutModel.LevelDefinitions.Count);
	}
}
