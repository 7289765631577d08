/// <summary>
/// Declares turning a match hint or combo hint test result into a switch hint.
/// </summary>
public interface IMatchHintFactory
{
	BoardSwitchHintVO ProduceSwitchHintFromMatchHintTestResult(MatchHintTestResult value, int maxPassedLevel);
	BoardSwitchHintVO ProduceSwitchHintFromComboHintTestResult(ComboHintTestResult value);
}
