/// <summary>
/// One episode of the level map: its id, name, levels (first to last ordinal), background bundle and number of map
/// animation sets.
/// </summary>
public class BalancingEpisodeVO
{
	public int Id { get; set; }
	public string Name { get; set; }
	public int FirstLevelOrdinal { get; set; }
	public int LastLevelOrdinal { get; set; }
	public string BackgroundName { get; set; }
	public int AnimationSetCount { get; set; }
}
