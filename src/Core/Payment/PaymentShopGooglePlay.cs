/*
 * Google Play implementation of the payment shop. Init wires the listener's events to handlers and
 * starts GoogleIAB. Purchases and inventory entries become base64 receipts for verification,
 * product details are copied onto the packages passed earlier, and a consumed purchase finishes
 * its transaction and then reports success.
 */
using System;
using System.Text;
using System.Text.Json;
using Core.Logging;

namespace Core.Payment
{
	/// <summary>
	/// The Google Play store, reached through GoogleIAB; its answers come back through CorePaymentsGooglePlayListener.
	/// A purchase the store reports is handed on for verification with its receipt (the purchase's JSON, base64); an
	/// open transaction is finished by consuming its product, then the server is told.
	/// </summary>
	public class PaymentShopGooglePlay : AbstractPaymentShop, IPaymentShop
	{
		/// <summary>
		/// One logger is shared by every instance of this shop.
		/// </summary>
		private static readonly ICoreLogger _logger = CoreLoggerFactory.GetLogger<PaymentShopGooglePlay>();
		private static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };

		private readonly string _iabKey;
		private Action<bool> _initializeComplete;

		public PaymentShopGooglePlay(string iabKey)
		{
			_iabKey = iabKey;
		}

		public string StoreId
		{
			get { return "GooglePlay"; }
		}

		public bool RequiresPackages
		{
			get { return true; }
		}

		public bool CanHavePendingPayments
		{
			get { return true; }
		}

		/// <summary>
		/// Google does not: its pending payments are verified, and the server answers with the open transactions.
		/// </summary>
		public override bool GetOTLAfterStartup
		{
			get { return false; }
		}

		public void Init(Action<bool> initializeComplete)
		{
			_initializeComplete = initializeComplete;
			var listener = CorePaymentsGooglePlayListener.Instance;
			// The lambda reads _initializeComplete when billing support is reported, so it calls
			// whichever callback the latest Init stored.
			listener.BillingSupported += success => _initializeComplete(success);
			listener.InventoryReceived += OnInventoryReceived;
			listener.ProductDetailsReceived += OnProductDetailsReceived;
			// The receipt is the purchase JSON as UTF-8, base64-encoded; for example "{}" becomes
			// "e30=".
			listener.PurchaseFinished += purchaseJson => VerifyPaymentReceipt(Convert.ToBase64String(Encoding.UTF8.GetBytes(purchaseJson)));
			listener.PurchaseFailed += OnPurchaseFailed;
			listener.ConsumeFinished += OnConsumeFinished;
			GoogleIAB.Init(_iabKey);
		}

		public void GetProductInfoFromStoreBackend(string[] ids, IPaymentPackage[] packages)
		{
			// The packages are kept so that OnProductDetailsReceived can fill them when GoogleIAB
			// answers.
			_packageVOList = packages;
			GoogleIAB.QueryDetails(ids);
		}

		public void BuyPackage(IPaymentPackage package)
		{
			// The second argument to PurchaseProduct is passed as an empty string.
			GoogleIAB.PurchaseProduct(package.ProductIdentifier, "");
		}

		public void GetPendingPayments()
		{
			GoogleIAB.QueryInventory();
		}

		public void CloseOpenTransactions(OpenTransactionVO[] openTransaction)
		{
			// tokens[i] belongs to openTransaction[i], so all of the tokens are consumed in one
			// call.
			var tokens = new string[openTransaction.Length];
			for(int i = 0; i < tokens.Length; i++)
			{
				_logger.Debug(string.Format(ClosingTransactionMessage, openTransaction[i].OrderId));
				tokens[i] = openTransaction[i].PurchaseToken;
			}
			GoogleIAB.ConsumeProducts(tokens);
		}

		public void PaymentVerificationSuccess()
		{
		}

		public void OrderIDReceived(string orderId)
		{
		}

		private void OnInventoryReceived(string purchasesJson)
		{
			// Each element of the inventory array is verified on its own; GetRawText keeps that
			// element's JSON text as the receipt.
			foreach(JsonElement purchase in JsonDocument.Parse(purchasesJson).RootElement.EnumerateArray())
			{
				VerifyPaymentReceipt(Convert.ToBase64String(Encoding.UTF8.GetBytes(purchase.GetRawText())));
			}
		}

		private void OnProductDetailsReceived(string detailsJson)
		{
			// Details for an id that matches no stored package are dropped.
			foreach(ShopData details in JsonSerializer.Deserialize<ShopData[]>(detailsJson, JsonOptions))
			{
				var package = GetPackageVOById(details.ProductId);
				if(package != null)
				{
					package.ShopData = details;
				}
			}
			// The stored packages are handed on once, after every detail has been applied.
			ProductInfosReceived(_packageVOList);
		}

		private void OnPurchaseFailed(string errorJson)
		{
			var error = JsonDocument.Parse(errorJson).RootElement;
			// The error JSON must have "response" as an integer and "message"; GetProperty throws
			// if either property is absent.
			PurchaseFailed(new PaymentErrorVO(error.GetProperty("response").GetInt32(), error.GetProperty("message").GetString()));
		}

		private void OnConsumeFinished(string purchaseJson)
		{
			// The server is told about the finished transaction before success is reported for the
			// product.
			var purchase = JsonSerializer.Deserialize<OpenTransactionVO>(purchaseJson, JsonOptions);
			FinishTransaction(purchase.OrderId);
			PurchaseSuccess(purchase.ProductId);
		}

		/// <summary>A product's details as the store gives them.</summary>
		private class ShopData : IShopData
		{
			public string ProductId { get; set; }
			public string PriceAsString { get; set; }
			public string Title { get; set; }
			public string Description { get; set; }
			public string Currency { get; set; }
		}
	}
}
