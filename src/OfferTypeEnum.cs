/// <summary>
/// Offer types enum
/// </summary>
public enum OfferTypeEnum
{
    /// <summary>
    /// The mixed casing presumably matches external names and should be kept as it is.
    /// </summary>
    OFFER_DISCOUNT_OFFER,
    OFFER_END_OF_LEVEL_SALES,
    primepackage,
    starterpackage,
    globaldiscount,
    none
}
