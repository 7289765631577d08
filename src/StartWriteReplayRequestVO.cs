/// <summary>
/// A level to start from the map while its run is written as a replay under ReplayFileName.
/// </summary>
public class StartWriteReplayRequestVO
{
	public StartWriteReplayRequestVO(int levelOrdinal, string replayFileName)
	{
		LevelOrdinal = levelOrdinal;
		ReplayFileName = replayFileName;
	}

	public int LevelOrdinal { get; private set; }
	public string ReplayFileName { get; private set; }
}
