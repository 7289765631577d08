/*
 * Turns an XML text asset loaded from Resources into creature values, one for each creature
 * element under the root. Parse loads the document and hands those elements to ParseCreatures.
 * ParseCreatures is public, so it can also take creature elements from another document. Each
 * creature's level and primary ability are read from attributes of the creature's own element.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Belnorio.Shared.Util.Parse;
using UnityEngine;

/// <summary>
/// Reads the creature definitions: each creature element is one evolution level of a creature, naming the next
/// level's id in upgrade.
/// </summary>
public class BalancingCreaturesParser : IBalancingCreaturesParser
{
	public List<BalancingCreatureVO> Parse(string fileName)
	{
		TextAsset asset = Resources.Load(fileName) as TextAsset;
		return ParseCreatures(XDocument.Parse(asset.text).Root.Elements("creature"));
	}

	public List<BalancingCreatureVO> ParseCreatures(IEnumerable<XElement> xmlList)
	{
		// ToList runs the projection at once, so every element's attributes are read before Parse
		// returns, not when the list is first walked.
		return xmlList.Select(source => new BalancingCreatureVO
		{
			Id = XMLParseUtil.GetAttribute<string>(source, "id", null),
			UpgradeId = XMLParseUtil.GetAttribute<string>(source, "upgrade", null),
			Name = XMLParseUtil.GetAttribute<string>(source, "name", null),
			Color = XMLParseUtil.GetAttribute(source, "color", PieceColorEnum.None),
			Level = new BalancingCreatureLevelVO
			{
				Level = XMLParseUtil.GetAttribute(source, "level", 0),
				XpRequired = XMLParseUtil.GetAttribute(source, "xp", 0)
			},
			PrimaryAbility = new BalancingCreatureAbilityVO
			{
				AbilityType = XMLParseUtil.GetAttribute(source, "ability", CreatureAbilityEnum.None),
				TargetCount = XMLParseUtil.GetAttribute(source, "targets", 1)
			}
		}).ToList();
	}
}
