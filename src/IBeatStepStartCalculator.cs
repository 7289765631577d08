/*
 * Has Init, returns board operations at a beat step's start, with priority.
 */
using System.Collections.Generic;

public interface IBeatStepStartCalculator
    {
        void Init();
        List<BoardOperationVO> OnBeatStepStart(int step, BoardVO boardVo);
        int BeatStepStartPriority { get; }
    }
