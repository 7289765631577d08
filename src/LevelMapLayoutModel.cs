using System.Collections.Generic;
using System.Xml.Linq;
using UnityEngine;

/// <summary>
/// The levels of the level map by ordinal and the map's layout, read from Config/LevelMap when made. Lookups return
/// null for an unknown ordinal.
/// </summary>
public class LevelMapLayoutModel
{
	public const string BalancingFile = "Config/LevelMap/level_map_balancing";
	public const string BackgroundFile = "Config/LevelMap/level_map_background";

	[Inject]
	public ILevelMapBalancingXMLParser LevelMapBalancingXMLParser { get; set; }

	[Inject]
	public ILevelMapBackgroundXMLParser LevelMapBackgroundXMLParser { get; set; }

	public LevelMapBgConfigVO BgDefinition { get; set; }

	public BalancingLevelMapVO LevelsDefinition { get; set; }

	public Dictionary<int, LevelMapLevelBalancingVO> LevelDefinitions
	{
		get { return LevelsDefinition.LevelDefinitions; }
		set { LevelsDefinition = new BalancingLevelMapVO { LevelDefinitions = value }; }
	}

	[PostConstruct]
	public void Load()
	{
		LevelsDefinition = LevelMapBalancingXMLParser.Parse(XDocument.Parse(((TextAsset)Resources.Load(BalancingFile)).text).Root);
		BgDefinition = LevelMapBackgroundXMLParser.Parse(BackgroundFile);
	}

	public LevelMapLevelBalancingVO GetLevelByOrdinal(int ordinal)
	{
		LevelMapLevelBalancingVO level;
		return LevelDefinitions.TryGetValue(ordinal, out level) ? level : null;
	}
}
