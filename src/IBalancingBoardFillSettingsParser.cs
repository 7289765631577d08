/*
 * Parses fill settings from XML, given the board's total area and its sub-areas keyed by integer.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IBalancingBoardFillSettingsParser
    {
        BalancingBoardFillSettingsVO ParseFillSettings(XElement source, BoardAreaVO boardTotalArea, Dictionary<int, BoardAreaVO> subBoardAreas);
    }
