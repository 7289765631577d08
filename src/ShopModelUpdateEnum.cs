/// <summary>
/// Reasons on why shop items got updated
/// </summary>
public enum ShopModelUpdateEnum
{
	/// <summary>
	/// Explains why the shop list was refreshed.
	/// </summary>
	REGULAR_ITEMS_ADDED,
	SPECIAL_ITEMS_ADDED,
	RESET
}
