/*
 * Has Init, returns board operations when beat step effects advance, and exposes a priority.
 */
using System.Collections.Generic;

public interface IBeatStepEffectsAdvancedCalculator
    {
        void Init();
        List<BoardOperationVO> OnBeatStepEffectsAdvanced(int step, BoardVO boardVo);
        int BeatStepEffectAdvancedPriority { get; }
    }
