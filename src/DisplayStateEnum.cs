/// <summary>
/// Display states: Active, which is zero and the default, or Passive.
/// </summary>
public enum DisplayStateEnum
{
	Active,
	Passive
}
