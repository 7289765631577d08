/*
 * Parses hidden object instances from an XML element into a list.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IBalancingHiddenObjectInstancesParser
    {
        List<BalancingHiddenObjectInstanceVO> Parse(XElement source);
    }
