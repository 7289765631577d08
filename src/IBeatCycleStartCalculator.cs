/*
 * Has Init, returns board operations at a beat cycle's start, and exposes a priority.
 */
using System.Collections.Generic;

public interface IBeatCycleStartCalculator
    {
        void Init();
        List<BoardOperationVO> OnBeatCycleStart(int step, BoardVO boardVo);
        int BeatCycleStartPriority { get; }
    }
