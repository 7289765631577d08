/*
 * Has Init, returns board operations at a beat step's end, with priority.
 */
using System.Collections.Generic;

public interface IBeatStepEndCalculator
    {
        void Init();
        List<BoardOperationVO> OnBeatStepEnd(int step, BoardVO boardVo);
        int BeatStepEndPriority { get; }
    }
