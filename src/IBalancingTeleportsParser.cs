/*
 * Parses teleports from an XML element into a list.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IBalancingTeleportsParser
    {
        List<BalancingTeleportVO> Parse(XElement source);
    }
