/// <summary>
/// A row of an offer list.
/// </summary>
public class OfferListItemVO
{
}
