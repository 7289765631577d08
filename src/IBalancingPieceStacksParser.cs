/*
 * Parses piece stacks from XML; same signature as IBalancingStackParser.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IBalancingPieceStacksParser
    {
        List<BalancingPieceStackVO> Parse(XElement source);
    }
