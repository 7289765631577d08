/// <summary>
/// One level of the level map: its ordinal, the creature it unlocks, its goal, and the level's balancing (its board
/// file, and whether it is a hard level).
/// </summary>
public class LevelMapLevelBalancingVO
{
	public int LevelOrdinal { get; set; }
	public string UnlockCreatureId { get; set; }
	public LevelGoalEnum Goal { get; set; }
	public BoardLevelVO BalancingLevelVo { get; set; }
}
