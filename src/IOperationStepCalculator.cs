using UnityEngine;

/// <summary>
/// This calculator stores all operation steps, stores current step 
/// step index as well as it's time. Able to calculate whether another
/// step should be generated. 
/// </summary>
public interface IOperationStepCalculator
{
    /// <summary>
    /// Resets the calculator.
    /// </summary>
    void Reset(float stepDuration);

    /// <summary>
    /// Sets the step duration.
    /// </summary>
    void SetStepDuration(float stepDurationCurrent, float stepDurationDefault);

    /// <summary>
    /// Sets the time - triggers step calculation logic. Normally called per frame from 
    /// with a delta time value as parameter.
    /// </summary>
    void Update(float time, bool ignoreAnimationResponse = true);

    /// <summary>
    /// Sets the step clock directly instead of advancing it by a delta the way Update does.
    /// </summary>
    void SetTime(float value);

    /// <summary>
    /// Gets the time passed since the last step was created.
    /// </summary>
    float GetTimePassedSinceLastStep();

    /// <summary>
    /// Gets the current step index. The most recent step created.
    /// </summary>
    int GetCurrentStep();

    /// <summary>
    /// Gets the active step index. The step that is displayed now.
    /// </summary>
    int GetActiveStep();

    /// <summary>
    /// Active Step Timer.
    /// </summary>
    float GetActiveTime();

    /// <summary>
    /// Generates step.
    /// </summary>
    void GenerateStep();

    /// <summary>
    /// reverts steps
    /// </summary>
    void RevertStep();

    /// <summary>
    /// Step duration currnet
    /// </summary>
    float StepDurationCurrent { get; }

    /// <summary>
    /// Step duration default
    /// </summary>
    float StepDurationDefault { get; }

    /// <summary>
    /// Multiplies the step duration. Reducing time.
    /// return a value between 1 and 0. 1 is default value.
    /// </summary>
    float TimeScale { get; }

    /// <summary>
    /// Stops the gener ation of new steps.
    /// </summary>
    bool Paused {get;set;}


}
