/*
 * Runs one beat cycle over an operation list with a cycle state.
 */
using System.Collections.Generic;

public interface IBeatCycleCalculator
    {
        void Calculate(List<BoardOperationVO> operationList, BeatCycleStateVO beatCycleStateVo);
    }
