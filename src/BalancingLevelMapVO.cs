using System.Collections.Generic;

/// <summary>
/// The level map's balancing: its levels by ordinal.
/// </summary>
public class BalancingLevelMapVO
{
	public Dictionary<int, LevelMapLevelBalancingVO> LevelDefinitions { get; set; }
}
