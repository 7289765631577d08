/*
 * Parses piece stacks from XML; same signature as IBalancingPieceStacksParser.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IBalancingStackParser
    {
        List<BalancingPieceStackVO> Parse(XElement source);
    }
