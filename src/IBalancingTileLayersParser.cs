/*
 * Parses tile layers from an XML element into a list.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IBalancingTileLayersParser
    {
        List<BalancingTileLayerVO> Parse(XElement source);
    }
