/// <summary>
/// The client's side of the game state across scenes: the level picked on the map and how it was started.
/// </summary>
public class ClientGameStateModel
{
	public LevelMapLevelBalancingVO SelectedLevel { get; set; }
	public StartLevelTypeEnum LevelStartType { get; set; }
}
