/// <summary>
/// One target test for targeting pieces, by the name its type is registered under.
/// </summary>
public class TargetTestSettingsVO
{
	public string TargetTestType { get; set; }
}
