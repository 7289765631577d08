/// <summary>
/// One level of the level map: its ordinal and the creature it unlocks.
/// </summary>
public class LevelMapLevelBalancingVO
{
	public int LevelOrdinal { get; set; }
	public string UnlockCreatureId { get; set; }
}
