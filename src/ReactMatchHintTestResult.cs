/// <summary>
/// The auto-test's variable holding the board's match hint, or null.
/// </summary>
public class ReactMatchHintTestResult : React.ReactVariable<MatchHintTestResult>
{
}
