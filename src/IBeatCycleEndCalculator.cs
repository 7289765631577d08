/*
 * Has Init, returns board operations at a beat cycle's end from the step, board and current
 * operations, and exposes a priority.
 */
using System.Collections.Generic;

public interface IBeatCycleEndCalculator
    {
        void Init();
        List<BoardOperationVO> OnBeatCycleEnd(int step, BoardVO boardVo, List<BoardOperationVO> boardOperationList);
        int BeatCycleEndPriority { get; }
    }
