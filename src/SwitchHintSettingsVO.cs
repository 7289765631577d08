/// <summary>
/// Settings of a hint calculation: the name of what asked for it.
/// </summary>
public class SwitchHintSettingsVO
{
	public SwitchHintSettingsVO(string context)
	{
		Context = context;
	}

	public string Context { get; private set; }
}
