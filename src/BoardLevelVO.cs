/// <summary>
/// Static description of one level: board file, order, unlocked creature, version, tracking id and whether it is hard.
/// </summary>
public class BoardLevelVO
{
	public BoardLevelVO (string boardFileName, int levelOrdinal, string unlockCreatureId, int version, int trackingBoardId)
    {
		BoardFileName = boardFileName;
		LevelOrdinal = levelOrdinal;
		UnlockCreatureId = unlockCreatureId;
		Version = version;
		TrackingBoardId = trackingBoardId;
	}
	
	public string BoardFileName { get; set; }
	
	public int LevelOrdinal { get; set; }
	
	public string UnlockCreatureId { get; set; }

	public int Version { get; set; }

	public int TrackingBoardId { get; set; }

	public bool HardFlag { get; set; }
}
