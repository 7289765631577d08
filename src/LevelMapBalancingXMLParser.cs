/*
 * Turns each level element of the map's balancing XML into an entry keyed by ordinal, and builds
 * the entry's board level from the same attributes.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Belnorio.Shared.Util.Parse;

/// <summary>
/// Reads the levels of the map: &lt;level ordinal board unlockCreature goal hard version trackingId/&gt;.
/// </summary>
public class LevelMapBalancingXMLParser : ILevelMapBalancingXMLParser
{
	public BalancingLevelMapVO Parse(XElement source)
	{
		var levels = new Dictionary<int, LevelMapLevelBalancingVO>();
		foreach (XElement level in source.Elements("level"))
		{
			// A missing ordinal reads as 0, and a later element with the same ordinal replaces the
			// earlier one.
			int ordinal = XMLParseUtil.GetAttribute(level, "ordinal", 0);
			string unlockCreatureId = XMLParseUtil.GetAttribute<string>(level, "unlockCreature", null);
			// Missing attributes default to goal Score, version 1 and hard false, and trackingId
			// falls back to the ordinal, so ordinal 12 gets 12.
			levels[ordinal] = new LevelMapLevelBalancingVO
			{
				LevelOrdinal = ordinal,
				UnlockCreatureId = unlockCreatureId,
				Goal = XMLParseUtil.GetAttribute(level, "goal", LevelGoalEnum.Score),
				BalancingLevelVo = new BoardLevelVO(XMLParseUtil.GetAttribute<string>(level, "board", null), ordinal, unlockCreatureId,
					XMLParseUtil.GetAttribute(level, "version", 1), XMLParseUtil.GetAttribute(level, "trackingId", ordinal))
				{
					HardFlag = XMLParseUtil.GetAttribute(level, "hard", false)
				}
			};
		}
		return new BalancingLevelMapVO { LevelDefinitions = levels };
	}
}
