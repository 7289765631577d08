/*
 * Parses groups of tile properties from XML, given the total board area and keyed sub-areas.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IBalancingTilePropertiesGroupParser
    {
        List<BalancingTilePropertiesVO> Parse(XElement source, BoardAreaVO boardTotalArea, Dictionary<int, BoardAreaVO> subBoardAreas);

    }
