/// <summary>
/// One level of the level map: its ordinal, the creature it unlocks, and the level's balancing (its board file).
/// </summary>
public class LevelMapLevelBalancingVO
{
	public int LevelOrdinal { get; set; }
	public string UnlockCreatureId { get; set; }
	public BoardLevelVO BalancingLevelVo { get; set; }
}
