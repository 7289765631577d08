/*
 * Read-only store display data: price text, title, description and currency.
 */
namespace Core.Payment
{
	public interface IShopData
	{
		string PriceAsString { get; }
		string Title { get; }
		string Description { get; }
		string Currency { get; }
	}
}
