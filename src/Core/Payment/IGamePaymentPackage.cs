/*
 * Payment package that also exposes an original product identifier and settable original shop
 * data.
 */
namespace Core.Payment
{
	public interface IGamePaymentPackage : IPaymentPackage
	{
		string ProductIdentifierOriginal { get; }
		IShopData ShopDataOriginal { get; set; }
	}
}
