using UnityEngine;

/// <summary>
/// The length of a beat step, and times turned into steps.
/// </summary>
public static class BoardAnimationConstants
{
	public const float StepDuration = 0.05f;

	public static int TimeToSteps(float seconds)
	{
		return Mathf.RoundToInt(seconds / StepDuration);
	}

	/// <summary>
	/// A delay in steps, fractions included.
	/// </summary>
	public static float TimeToStepPercent(float seconds)
	{
		return seconds / StepDuration;
	}
}
