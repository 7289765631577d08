/*
 * Contract for parsing an XML element into predefined flag spawn settings entries.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using UnityEngine; 

public interface IBalancingPredefinedFlagSpawnSettingsListParser
{
	List<BalancingPredefinedFlagSpawnSettingsVO> Parse(XElement source);
}
