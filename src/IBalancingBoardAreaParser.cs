/*
 * Parses board areas from an XML root element into a dictionary keyed by integer.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IBalancingBoardAreaParser
    {
        Dictionary<int, BoardAreaVO> Parse(XElement rootElement);
    }
