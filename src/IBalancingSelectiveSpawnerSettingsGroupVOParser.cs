/*
 * Parses one selective spawner settings group from an XML element.
 */
using System.Xml.Linq;

public interface IBalancingSelectiveSpawnerSettingsGroupVOParser
    {
        BalancingSelectiveSpawnerSettingsGroupVO Parse(XElement source);
    }
