/*
 * Parses spawn settings from an XML element, given the total area, the keyed sub-areas and the
 * board's own XML element.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IBalancingBoardSpawnSettingsParser
    {
        BalancingBoardSpawnSettingsVO ParseSpawnSettings(XElement source, BoardAreaVO boardTotalArea, Dictionary<int, BoardAreaVO> subBoardAreas, XElement boardSource);
    }
