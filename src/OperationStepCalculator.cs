/// <summary>
/// The beat's steps: the calculation creates them ahead (the current step), the board's time shows them one
/// after the other (the active step), a step each StepDurationCurrent seconds, and makes new ones when idle.
/// </summary>
public class OperationStepCalculator : IOperationStepCalculator
{
	private int _currentStep;
	private int _activeStep;
	private float _activeTime;
	private float _timeSinceLastStep;

	public OperationStepCalculator()
	{
		Reset(BoardAnimationConstants.StepDuration);
	}

	public float StepDurationCurrent { get; private set; }
	public float StepDurationDefault { get; private set; }
	public float TimeScale { get { return StepDurationCurrent / StepDurationDefault; } }
	public bool Paused { get; set; }

	public void Reset(float stepDuration)
	{
		_currentStep = 0;
		_activeStep = 0;
		_activeTime = 0;
		_timeSinceLastStep = 0;
		SetStepDuration(stepDuration, stepDuration);
	}

	public void SetStepDuration(float stepDurationCurrent, float stepDurationDefault)
	{
		StepDurationCurrent = stepDurationCurrent;
		StepDurationDefault = stepDurationDefault;
	}

	/// <summary>
	/// The active step follows the current one a step each StepDurationCurrent; once it has caught up, the
	/// time makes new steps. A negative time only takes back the time since the last step.
	/// </summary>
	public void Update(float time, bool ignoreAnimationResponse = true)
	{
		if (Paused)
		{
			return;
		}
		_timeSinceLastStep += time;
		if (time <= 0)
		{
			return;
		}
		_activeTime += time;
		while (_activeTime >= StepDurationCurrent)
		{
			_activeTime -= StepDurationCurrent;
			if (_activeStep == _currentStep)
			{
				_currentStep++;
				_timeSinceLastStep = _activeTime;
			}
			_activeStep++;
		}
	}

	public void SetTime(float value)
	{
		_activeTime = value;
	}

	public float GetTimePassedSinceLastStep()
	{
		return _timeSinceLastStep;
	}

	public int GetCurrentStep()
	{
		return _currentStep;
	}

	public int GetActiveStep()
	{
		return _activeStep;
	}

	public float GetActiveTime()
	{
		return _activeTime;
	}

	public void GenerateStep()
	{
		_currentStep++;
		_timeSinceLastStep = 0;
	}

	public void RevertStep()
	{
		_currentStep--;
	}
}
