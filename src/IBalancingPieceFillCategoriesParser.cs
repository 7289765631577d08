/*
 * Parses piece fill categories from an XML element into a list.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IBalancingPieceFillCategoriesParser
    {
        List<BalancingPieceFillCategoryVO> Parse(XElement source);
    }
