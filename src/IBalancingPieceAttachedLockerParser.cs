/*
 * Parses piece attached lockers from an XML element into a list.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IBalancingPieceAttachedLockerParser
    {
        List<BalancingPieceAttachedLockerVO> Parse(XElement source);
    }
