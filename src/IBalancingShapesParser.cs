/*
 * Reads shape definitions from a file name into a list.
 */
using System.Collections.Generic;

public interface IBalancingShapesParser
    {
        List<BalancingDefinitionsShapeVO> Parse(string fileName);
    }
