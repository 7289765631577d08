/// <summary>
/// The level to start and whether it is a first start or a retry.
/// </summary>
public class LevelStartRequestPayloadVO
{
	public LevelStartRequestPayloadVO(LevelMapLevelBalancingVO level, StartLevelTypeEnum startType)
	{
		Level = level;
		StartType = startType;
	}

	public LevelMapLevelBalancingVO Level { get; private set; }

	public StartLevelTypeEnum StartType { get; private set; }
}
