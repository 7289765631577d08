/*
 * Parses creatures either from a file name or from a sequence of XML elements.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IBalancingCreaturesParser
    {
        List<BalancingCreatureVO> Parse(string fileName);
        List<BalancingCreatureVO> ParseCreatures(IEnumerable<XElement> xmlList);
    }
