using UnityEngine;

/// <summary>
/// Interface for class that calculates score 
/// </summary>
public interface IScoreCalculator
{
    /// <summary>
    /// Computes score from the given parameter object and returns the result object.
    /// </summary>
    ScoreCalculationResultVO Calculate(ScoreCalculationParamsVO scoreCalculationParamsVo);
}
