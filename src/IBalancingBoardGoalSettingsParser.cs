/*
 * Parses goal settings from a global settings XML element, using the total board area and keyed
 * sub-areas.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IBalancingBoardGoalSettingsParser
    {
        BalancingBoardGoalSettingsVO Parse(XElement globalSettingsSource, BoardAreaVO boardTotalArea, Dictionary<int, BoardAreaVO> subBoardAreas);
    }
