/*
 * Produces the list of effect settings from the board balancing model.
 */
using System.Collections.Generic;

public interface IBalancingEffectsParser
    {
        List<EffectSettingsBase> Parse(BoardBalancingModel boardBalancingModel);
    }
