/*
 * Parses board settings from an XML root, using the total area and keyed sub-areas.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IBalancingBoardSettingsParser
    {
        BalancingBoardSettingsVO Parse(XElement rootElement, BoardAreaVO boardTotalAreaVo, Dictionary<int, BoardAreaVO> subBoardAreas);
    }
