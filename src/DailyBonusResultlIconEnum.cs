/// <summary>
/// Icons for a daily bonus result; Hammer_Booster is the zero default.
/// </summary>
public enum DailyBonusResultlIconEnum
{
	Hammer_Booster,
	Heart,
	Hc
}
