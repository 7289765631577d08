using Core.Payment;

/// <summary>
/// A package of the shop as the store sells it: its product id and store data, and for a discounted package the id and
/// store data of its full-price product (null otherwise).
/// </summary>
public class PaymentPackageVO : IGamePaymentPackage
{
	public string ProductIdentifier { get; set; }

	public IShopData ShopData { get; set; }

	public string ProductIdentifierOriginal { get; set; }

	public IShopData ShopDataOriginal { get; set; }
}
