/*
 * Parses a list of tile properties from an XML element.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IBalancingTilePropertyListParser
    {
        List<BalancingTilePropertyVO> Parse(XElement source);
    }
