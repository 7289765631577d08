/*
 * Parses hidden objects from an XML element into a list.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IBalancingHiddenObjectsParser
    {
        List<BalancingHiddenObjectVO> Parse(XElement source);
    }
