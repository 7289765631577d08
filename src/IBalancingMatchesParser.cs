/*
 * Builds the list of match tests from the board balancing model.
 */
using System.Collections.Generic;

public interface IBalancingMatchesParser
    {
        List<MatchTestBase> Parse(BoardBalancingModel boardBalancingModel);
    }
