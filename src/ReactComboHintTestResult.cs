/// <summary>
/// The auto-test's variable holding the board's combo hint, or null.
/// </summary>
public class ReactComboHintTestResult : React.ReactVariable<ComboHintTestResult>
{
}
