/*
 * Runs the beat calculation over board operations, either on a given list, step by step or
 * asynchronously with a callback. It can also report whether a run is active and end it.
 */
using System;
using System.Collections.Generic;

public interface IBeatCalculator
    {
        void Calculate(List<BoardOperationVO> operationList);
        void CalculateByStep(Action<List<BoardOperationVO>> onAdvancedCallback);

        void CalculateAsync(Action<List<BoardOperationVO>> onAdvancedCallback);
        bool CalculationActive { get; }
        void TerminateCalculations();
    }
