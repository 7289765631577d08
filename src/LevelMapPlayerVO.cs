/// <summary>
/// A player on the level map, the player or a friend: the platform id and the level reached.
/// </summary>
public class LevelMapPlayerVO
{
	public string PlatformId { get; set; }
	public int CurrentLevelOrdinal { get; set; }
	public bool IsMyPlayer { get; set; }
}
