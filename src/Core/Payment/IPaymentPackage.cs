/*
 * Purchasable package with a read-only product identifier and settable shop data.
 */
namespace Core.Payment
{
	public interface IPaymentPackage
	{
		string ProductIdentifier {get;}
		IShopData ShopData{ get; set; }
	}
}
