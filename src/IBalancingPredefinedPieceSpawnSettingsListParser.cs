/*
 * Contract for parsing an XML element into predefined piece spawn settings entries.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using UnityEngine;

public interface IBalancingPredefinedPieceSpawnSettingsListParser
{
	List<BalancingPredefinedPieceSpawnSettingsVO> Parse(XElement source);
}
