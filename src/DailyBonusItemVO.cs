/// <summary>
/// An item of the daily bonus, from the monetization balancing.
/// </summary>
public class DailyBonusItemVO
{
}
