using System;
namespace Core.Payment
{
	public interface IPaymentShop
	{	
		/// <summary>
		/// The callback receives whether the shop started up successfully.
		/// </summary>
		void Init (Action<bool> initializeComplete);
		
		event Action<IPaymentPackage[]> OnProductInfosReceived;
		event Action<string> OnPurchaseSuccess;
		event Action<PaymentErrorVO> OnPurchaseFailed;
		event Action<string> OnFinishTransaction;
		//Failure will be delivered with OnPurchaseFailed, the parameter is the receipt String
		event Action<string> OnVerifyPaymentReceipt;
		
		/// <summary>
		/// The ids and the packages are passed together, so the store can fill in shop data for
		/// each package.
		/// </summary>
		void GetProductInfoFromStoreBackend (string[] ids, IPaymentPackage[] packages);	
		void BuyPackage (IPaymentPackage package);
		
		//  IAP Only (GP and Amazon currently just ignore it)
		// Pass back all pending transactions, these were two or three reasons to close, the client restarted in the
		// Middle of a payment etc...
		void CloseOpenTransactions (OpenTransactionVO[] openTransaction);
		/// <summary>
		/// Asks the store to report payments that were left unfinished.
		/// </summary>
		void GetPendingPayments ();
		
		// IAP Only (makes no sense on other systems): You need to tell us that the purchase has been succesfully verified
		// If you dont do it within this session (because the server was e.g. not available)
		// It will be done when the game gets restarted, so the user gets his stuff anyway
		// After this the iStore deletes the pendingPayment
		void PaymentVerificationSuccess ();
		
		//If you NeedsOrderId, then you should call this method when you have or request one from the server
		void OrderIDReceived (string orderId);
		void SetUserPing (string pingJson);
		/// <summary>
		/// When true, open transactions should be fetched once the app has started.
		/// </summary>
		bool GetOTLAfterStartup{ get; }
		bool RequiresPackages{ get;}
		
		/// <summary>
		/// Stores that never leave payments pending return false here.
		/// </summary>
		bool CanHavePendingPayments{ get;}

		bool NeedsOrderId{get;}

		/// <summary>
		/// The store id sent along with requests so the server knows which store a call belongs to.
		/// </summary>
		string StoreId{get;}

	}
}
