/*
 * Shared base for store shops: subclasses fill _packageVOList, look packages up by product id and
 * report store results by calling the protected helpers. Each helper raises the matching public
 * event for whoever subscribed. The virtual properties default GetOTLAfterStartup to true and
 * NeedsOrderId to false, and subclasses override them per store.
 */
using System;

using UnityEngine;

namespace Core.Payment
{
    public abstract class AbstractPaymentShop
    {

		/// <summary>
		/// Must be filled before GetPackageVOById runs, since a null list throws
		/// NullReferenceException there.
		/// </summary>
		protected IPaymentPackage[] _packageVOList;
        #region Error messages
        protected const string NoShopDataError = "Package doesn't have shop data, did you request details before?";
        #endregion
        #region Log Messages
        /// <summary>
        /// Format string with one placeholder, {0}, for the transaction being closed.
        /// </summary>
        protected const string ClosingTransactionMessage = "Going to close: {0}";
        #endregion
        #region Events
        public event Action<IPaymentPackage[]>      OnProductInfosReceived;
		public event Action<string>                 OnPurchaseSuccess;
		public event Action<PaymentErrorVO>         OnPurchaseFailed;
        public event Action<string>                 OnFinishTransaction;
		public event Action<string>                 OnVerifyPaymentReceipt;
		#endregion
		
		#region Public vars
		/// <summary>
		/// IOS needs to get payments after startup. Google does not.
		/// </summary>
		/// <value>
		/// <c>true</c> if IOS; otherwise, <c>false</c>.
		/// </value>
		public virtual bool GetOTLAfterStartup
		{
			get
			{
				return true;
			}
		}
		
		public virtual bool NeedsOrderId
		{
			get
            {
                return false;
            }
		}
		#endregion
		
		#region Methods
		
		/// <summary>
		/// Linear search by string equality that returns the first package whose ProductIdentifier
		/// matches, or null when none does, so callers must check for null.
		/// </summary>
		protected IPaymentPackage GetPackageVOById(string productIdentifier)
		{
			for(var i = 0; i < _packageVOList.Length; i++)
			{
				var package = _packageVOList[i];
				if(package.ProductIdentifier == productIdentifier)
				{
					return package;
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Does nothing by default; a subclass overrides it to use the ping JSON.
		/// </summary>
		public virtual void SetUserPing(string pingJson)
		{
			// not implemented here
		}
		#endregion
		
		#region Protected helpers
        protected void FinishTransaction(string transactionOrderId)
        {
            // Copying the delegate before the null check means a handler removed between the check
            // and the call cannot cause a NullReferenceException. Every helper below uses the same
            // pattern.
            Action<string> handlerCopy = OnFinishTransaction;

            if(handlerCopy != null)
            {
                handlerCopy(transactionOrderId);
            }
        }
        
        protected void ProductInfosReceived(IPaymentPackage[] packages)
        {
            Action<IPaymentPackage[]> handlerCopy = OnProductInfosReceived;

            if(handlerCopy != null)
            {
                handlerCopy(packages);
            }
        }

        protected void PurchaseSuccess(string packageId)
        {
            Action<string> handlerCopy = OnPurchaseSuccess;

            if(handlerCopy != null)
            {
                handlerCopy(packageId);
            }
        }

        protected void PurchaseFailed(PaymentErrorVO error)
        {
            Action<PaymentErrorVO> handlerCopy = OnPurchaseFailed;

            if(handlerCopy != null)
            {
                handlerCopy(error);
            }
        }
		
		protected void VerifyPaymentReceipt(String receiptbase64)
		{
			Action<String> handlerCopy = OnVerifyPaymentReceipt;
			
			if( handlerCopy != null )
			{
				handlerCopy(receiptbase64);
			}
		}
		#endregion
    }
}
