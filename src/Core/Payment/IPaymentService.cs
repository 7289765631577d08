/*
 * Game-facing payment contract: initialize it, with or without a bool callback, then request
 * product info for packages and buy one. Results come back through the product-info,
 * purchase-success and purchase-failure events.
 */
using System;
namespace Core.Payment
{
	public interface IPaymentService
	{		
		void Init ();
		void Init (Action<bool> customGameInitCallback);
		
		event Action<IGamePaymentPackage[]> OnProductInfosReceived;
		event Action<string> OnPurchaseSuccess;
		event Action<PaymentErrorVO> OnPurchaseFailed;
		
		string ActiveStoreId{ get; }

		void GetProductInfos (IGamePaymentPackage[] packages);
		void BuyPackage (IGamePaymentPackage package);
		void SetUserPing (string pingJson);
	}
}
