/*
 * Contract for parsing a global settings XML element into predefined spawn settings.
 */
using System.Xml.Linq;

public interface IBalancingPredefinedSpawnSettingsParser
{
	BalancingPredefinedSpawnSettingsVO Parse(XElement globalSettings);
}
