/*
 * Works on a list of board operations and returns nothing.
 */
using System.Collections.Generic;

public interface IBoardOperationsPostProcessingCalculator
    {
        void Calculate(List<BoardOperationVO> boardOperationList);
    }
