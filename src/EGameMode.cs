/// <summary>
/// Game mode: Offline, which is zero and the default, or Online.
/// </summary>
public enum EGameMode
{
	Offline,
	Online
}
