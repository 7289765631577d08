/*
 * Builds target test settings from the board balancing model.
 */
using System.Collections.Generic;

public interface IBalancingTargetingParser
    {
        List<TargetTestSettingsVO> Parse(BoardBalancingModel boardBalancingModel);
    }
