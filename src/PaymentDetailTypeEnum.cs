/// <summary>
/// Contains different payment detail types.
/// </summary>
public enum PaymentDetailTypeEnum
{
    /// <summary>
    /// The lowercase names presumably match parsed values.
    /// </summary>
    currencyPremium,
    unlimitedLives,
    booster,
    fillLives,
    none
}
