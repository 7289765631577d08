/*
 * Wraps one store shop behind game-facing events and guards calls with a three-step state. Init
 * asks the shop to initialize, and the shop's callback marks the service Ready, subscribes to shop
 * events, runs the optional game callback once and then checks for pending payments. Product-info
 * requests also look up each discounted package's original product id and fold that shop data back
 * into the discounted package before the game gets the list. Shop receipts and finished
 * transactions are raised again with the store id attached.
 */
using System;
using System.Collections.Generic;

using Core.Logging;

namespace Core.Payment
{
    public sealed class PaymentService : IPaymentService, IPaymentServiceInternal
    {
        #region Static vars
		private static ICoreLogger _logger = CoreLoggerFactory.GetLogger<PaymentService>();
        #endregion
		
		#region Ctor
        /// <summary>
        /// A null shop is rejected with ArgumentException; the field is readonly and every method
        /// below uses it without a null check.
        /// </summary>
        public PaymentService(IPaymentShop paymentShop)
        {
            if(paymentShop != null)
            {
                _activePaymentShop = paymentShop;
            }
            else
            {
                throw new ArgumentException("PaymentShop cannot be NULL!!!");
            }
        }
        #endregion
        
        #region Events
        public event Action<IGamePaymentPackage[]> OnProductInfosReceived;
        public event Action<string> OnPurchaseSuccess;
        public event Action<PaymentErrorVO> OnPurchaseFailed;
        public event Action<string, string> OnVerifyPurchase;
        public event Action<string, string> OnFinishTransaction;
        public event Action<string> OnRequestOTL;
        #endregion
        
        #region Private vars
        /// <summary>
        /// Starts as Virgin, the enum's default value, so a new service must get Init before any
        /// guarded call.
        /// </summary>
        private ServiceState _currentState;
		
		private readonly IPaymentShop _activePaymentShop;
		
		/// <summary>
		/// Held only until OnShopInitialized runs it once, then cleared so the same callback is not
		/// invoked twice.
		/// </summary>
		private Action<bool> _customGameInitCallback;
		
		/// <summary>
		/// Counts GetProductInfos calls whose replies have not arrived yet; the subscription to the
		/// shop's product-info event stays in place while this is above zero.
		/// </summary>
		private int _pendingProductInfoRequests;
        #endregion
        
        /// <summary>
        /// The shop calls this back from its Init. It sets Ready whatever success is, and only then
        /// subscribes to the shop's purchase, receipt and finish events, so those events reach the
        /// service only after initialization. The game callback runs before the pending-payment
        /// check.
        /// </summary>
        private void OnShopInitialized(bool success)
        {
            _currentState = ServiceState.Ready;

            _activePaymentShop.OnPurchaseSuccess += PurchaseSuccess;
            _activePaymentShop.OnPurchaseFailed += PurchaseFailed;
            
            _activePaymentShop.OnVerifyPaymentReceipt += activePaymentShop_OnVerifyPaymentReceipt;
            _activePaymentShop.OnFinishTransaction += activePaymentShop_OnFinishTransaction;
            
            if(_customGameInitCallback != null)
            {
                _customGameInitCallback(success);
                _customGameInitCallback = null;
            }
            
            CheckForUnfinishedTransactions();
        }

        /// <summary>
        /// Runs only for shops that can have pending payments: it asks the shop for them and, when
        /// the shop's GetOTLAfterStartup is true, also raises OnRequestOTL with the store id.
        /// </summary>
        private void CheckForUnfinishedTransactions()
        {
            if(_activePaymentShop.CanHavePendingPayments)
            {
                _activePaymentShop.GetPendingPayments();
                
                if(_activePaymentShop.GetOTLAfterStartup)
                {
                    requestOTL(_activePaymentShop.StoreId);
                }
            }
        }

        /// <summary>
        /// Adds the active store id so listeners can tell which store finished the transaction.
        /// </summary>
        private void activePaymentShop_OnFinishTransaction(string transactionOrderId)
        {
            finishTransaction(_activePaymentShop.StoreId, transactionOrderId);
        }

        /// <summary>
        /// Adds the active store id to the receipt before raising OnVerifyPurchase.
        /// </summary>
        private void activePaymentShop_OnVerifyPaymentReceipt(string receiptBase64)
        {
            verify(_activePaymentShop.StoreId, receiptBase64);
        }
        
        #region IPaymentService implementation
        /// <summary>
        /// Acts only from Virgin; calls made while Initializing or Ready do nothing, so the shop's
        /// Init runs at most once.
        /// </summary>
        public void Init()
        {
            if(_currentState == ServiceState.Virgin)
            {
                _currentState = ServiceState.Initializing;
                _activePaymentShop.Init(OnShopInitialized);
            }
        }
        
        public void Init(Action<bool> customGameInitCallback)
        {
        	// Stored before Init so OnShopInitialized can pick it up when the shop answers.
        	_customGameInitCallback = customGameInitCallback;
            
            Init();
        }

        /// <summary>
        /// Builds an id array that is index-aligned with packages, so ids[i] belongs to
        /// packages[i], and hands both to the shop.
        /// </summary>
        private void RequestProductInfos(IPaymentPackage[] packages)
        {
            String[] ids = new String[packages.Length];
            for(int i = 0; i < packages.Length; i++)
            {
				IPaymentPackage package = packages[i];
                ids [i] = package.ProductIdentifier;
            }
            
			_logger.Debug( string.Format("Getting product infor for: {0}",  string.Join(", ", ids) ) );
            
            _activePaymentShop.GetProductInfoFromStoreBackend(ids, packages);
        }
        
        /// <summary>
        /// For example, with package A whose ProductIdentifierOriginal is "A0" and package B whose
        /// ProductIdentifierOriginal is null, the request list becomes [A, wrapper(id "A0",
        /// DiscountedPackage A), B]. Three ids are therefore requested.
        /// </summary>
        public void GetProductInfos(IGamePaymentPackage[] packages)
        {
            if(_currentState != ServiceState.Ready)
            {
                WarnNotInitialized();
                return;
            }
            
            // Subscribes once while requests are pending. DiscountedProductInfosReceived removes itself
            // when the last pending reply arrives, so the shop must answer each call exactly once.
            if(_pendingProductInfoRequests++ == 0)
            {
                _activePaymentShop.OnProductInfosReceived += DiscountedProductInfosReceived;
            }

            var packageList = new List<IPaymentPackage>();
            for(var i = 0; i < packages.Length; i++)
            {
                var package = packages[i];
                packageList.Add(package);
                
                if(package.ProductIdentifierOriginal != null)
                {
                    IPaymentPackage originalPackage = new OriginalGamePaymentPackage
                    {
                        ProductIdentifier = package.ProductIdentifierOriginal, 
                        DiscountedPackage = package
                    };
                    packageList.Add(originalPackage);
                }
            }

            RequestProductInfos(packageList.ToArray());
        }

        /// <summary>
        /// Each reply decrements the pending count, and the subscription is dropped at zero. A null
        /// reply is passed on as null. IGamePaymentPackage items go to the output; each wrapper
        /// instead copies its ShopData into its discounted package's ShopDataOriginal and is left
        /// out. For example, a reply [A, wrapper(A0), B] gives the game [A, B], with
        /// A.ShopDataOriginal set from the A0 data.
        /// </summary>
        private void DiscountedProductInfosReceived(IPaymentPackage[] packages)
        {
            if(--_pendingProductInfoRequests == 0)
            {
                _activePaymentShop.OnProductInfosReceived -= DiscountedProductInfosReceived;
            }
            
            if(packages == null)
            {
                ProductInfosReceived(null);
                return;
            }
            
            var packageList = new List<IGamePaymentPackage>();
            for(var i = 0; i < packages.Length; i++)
            {
                var package = packages[i];
                if(package is IGamePaymentPackage)
                {
                    packageList.Add(package as IGamePaymentPackage);
                    continue;
                }
                
                var orgPackage = package as OriginalGamePaymentPackage;
                if(orgPackage != null)
                {
                    orgPackage.DiscountedPackage.ShopDataOriginal = orgPackage.ShopData;
                }
            }
            
            ProductInfosReceived(packageList.ToArray());
        }
        
        /// <summary>
        /// Throws unless Ready; otherwise it logs and delegates. The outcome arrives later through
        /// OnPurchaseSuccess or OnPurchaseFailed, once the shop raises them.
        /// </summary>
        public void BuyPackage(IGamePaymentPackage package)
        {
            if(_currentState != ServiceState.Ready)
            {
                WarnNotInitialized();
                return;
            }
            
			_logger.Info( string.Format("Going to buy package: {0}", package.ProductIdentifier) );
            
            _activePaymentShop.BuyPackage(package);
        }
        #endregion

		#region IPaymentServiceInternal implementation

        public string ActiveStoreId
        {
            get
            {
                return _activePaymentShop.StoreId;
            }
        }
        
        
        public void SetUserPing(string pingJson)
        {
            _logger.Debug( string.Format("Setting user PING: {0}", pingJson) );
            
            _activePaymentShop.SetUserPing(pingJson);
        }
        
        /// <summary>
        /// A null array only logs a warning. An empty array logs "Closing 0 transactions" and does
        /// not call the shop.
        /// </summary>
        public void CloseOpenTransactions(OpenTransactionVO[] openTransaction)
        {
            if(_currentState != ServiceState.Ready)
            {
                WarnNotInitialized();
                return;
            }
            
            if(openTransaction != null)
            {
                _logger.Info( string.Format("Closing {0} transactions", openTransaction.Length) );
                if(openTransaction.Length > 0)
                {
                    _activePaymentShop.CloseOpenTransactions(openTransaction);
                }
            }
            else
            {
                _logger.Warn( "No transactions to close" );
            }
            
        } 

        /// <summary>
        /// Both parse overloads feed the array overload, so they share its Ready check and its null
        /// and empty handling.
        /// </summary>
        public void CloseOpenTransactions(string jsonData)
        {
            OpenTransactionVO[] vos = OpenTransactionsParser.Parse(jsonData);
            CloseOpenTransactions(vos);
        }

        public void CloseOpenTransactions(List<String> transactionJsonStrings)
        {
            OpenTransactionVO[] vos = OpenTransactionsParser.Parse (transactionJsonStrings);
            CloseOpenTransactions (vos);
        }

        /// <summary>
        /// Throws unless Ready; otherwise the order id goes straight to the shop.
        /// </summary>
        public void OrderIdReceived(string orderId)
        {
            if(_currentState != ServiceState.Ready)
            {
                WarnNotInitialized();
                return;
            }
            
			_logger.Debug( string.Format("Received OrderId: {0}", orderId) );
            
            _activePaymentShop.OrderIDReceived(orderId);
        }
        
        /// <summary>
        /// Only a failed verification raises an event, as OnPurchaseFailed with the given code and
        /// message. A success does nothing here.
        /// </summary>
        public void ReceiptVerifiactionReceived(bool success, int errorCode, string errorMessage)
        {
			if( success == false )
			{
				PurchaseFailed(new PaymentErrorVO(errorCode, errorMessage));
			}
        }
		#endregion
        
        #region Event triggers
        private void ProductInfosReceived(IGamePaymentPackage[] packages)
        {
            var handlerCopy = OnProductInfosReceived;
            if(handlerCopy != null)
            {
                handlerCopy(packages);
            }
        }
        
        private void PurchaseSuccess(String packageId)
        {
            var handlerCopy = OnPurchaseSuccess;
            if(handlerCopy != null)
            {
                handlerCopy(packageId);
            }
        }
        
        private void PurchaseFailed(PaymentErrorVO error)
        {
            var handlerCopy = OnPurchaseFailed;
            if(handlerCopy != null)
            {
                handlerCopy(error);
            }
        }
        
        private void verify(string storeId, string receiptBase64)
        {
            var handlerCopy = OnVerifyPurchase;
            if(handlerCopy != null)
            {
                handlerCopy(storeId, receiptBase64);
            }
        }
        
        private void finishTransaction(string storeId, string transactionOrderId)
        {
            var handlerCopy = OnFinishTransaction;
            if(handlerCopy != null)
            {
                handlerCopy(storeId, transactionOrderId);
            }
        }
        
        private void requestOTL(string storeId)
        {
            var handlerCopy = OnRequestOTL;
            if(handlerCopy != null)
            {
                handlerCopy(storeId);
            }
        }

        #endregion

        /// <summary>
        /// Logs, then throws InvalidOperationException, so any guarded call made before Ready ends
        /// in that exception.
        /// </summary>
        private void WarnNotInitialized()
        {
			_logger.Warn( "Payment service is not initialized!" );
            throw new InvalidOperationException("Payment service is not initialized!");
        }
        
        #region Nested types
        /// <summary>
        /// Init moves the state from Virgin to Initializing, and OnShopInitialized moves it to
        /// Ready. Nothing moves it back.
        /// </summary>
        private enum ServiceState
        {
            Virgin,
            Initializing,
            Ready
        }

        /// <summary>
        /// Carries an original product id through the shop lookup, linked to its discounted game
        /// package. Because it is not an IGamePaymentPackage, DiscountedProductInfosReceived can
        /// tell it apart and keep it out of the game's list.
        /// </summary>
        private class OriginalGamePaymentPackage : IPaymentPackage
		{
			public string ProductIdentifier { get; set; }
			public IShopData ShopData { get; set; }
			
            public IGamePaymentPackage DiscountedPackage { get; set; }
		}
        #endregion
    }
}
