/// <summary>
/// The client's side of the game state across scenes: the level picked on the map, how it was started, and the
/// end-of-level sales used in it.
/// </summary>
public class ClientGameStateModel
{
	public LevelMapLevelBalancingVO SelectedLevel { get; set; }
	public StartLevelTypeEnum LevelStartType { get; set; }
	public int EndLevelSalesUsed { get; set; }
}
