/// <summary>
/// Checks whether goals are achieved. The flag switches on the auto-complete mode of checking.
/// </summary>
public interface IGoalCalculator
{
	/// <summary> Returns true if goal achievement is detected </summary>
	bool CheckGoalAchievement(bool autoCompleteGoalMode);
}
