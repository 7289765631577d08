/// <summary>
/// Types of special shop items.
/// </summary>
public enum SpecialShopItemTypeEnum
{
	/// <summary>
	/// Types of special shop item.
	/// </summary>
	starter,
	prime,
    premium,
	none
}
