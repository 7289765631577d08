/*
 * Parses pieces from an XML element into a list.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IBalancingPiecesParser
    {
        List<BalancingPieceVO> Parse(XElement source);
    }
