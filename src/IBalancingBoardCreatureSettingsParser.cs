/*
 * Parses the board's creature balancing settings from an XML element.
 */
using System.Xml.Linq;

public interface IBalancingBoardCreatureSettingsParser
    {
        BalancingCreatureSettingsVO Parse(XElement source);
    }
