using System.Collections.Generic;

/// <summary>
/// The levels of the level map by ordinal. Lookups return null for an unknown ordinal.
/// </summary>
public class LevelMapLayoutModel
{
	public Dictionary<int, LevelMapLevelBalancingVO> LevelDefinitions { get; set; }

	public LevelMapLevelBalancingVO GetLevelByOrdinal(int ordinal)
	{
		LevelMapLevelBalancingVO level;
		return LevelDefinitions.TryGetValue(ordinal, out level) ? level : null;
	}
}
