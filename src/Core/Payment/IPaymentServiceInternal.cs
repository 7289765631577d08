/*
 * Internal payment contract that raises verify-purchase, finish-transaction and OTL-request
 * events. It accepts the responses: open transactions, the result of receipt verification, and
 * order ids.
 */
using System.Collections.Generic;
using System;
namespace Core.Payment
{
	public interface IPaymentServiceInternal
	{
		event Action<string, string> OnVerifyPurchase;
		event Action<string, string> OnFinishTransaction;
		event Action<string> OnRequestOTL;

		/// <summary>
		/// The three overloads take open transactions as value objects, as one JSON string, or as a
		/// list of JSON strings.
		/// </summary>
		void CloseOpenTransactions (OpenTransactionVO[] openTransaction);
		void CloseOpenTransactions (string jsonData);
		void CloseOpenTransactions (List<string> transactionJsonStrings);

		void ReceiptVerifiactionReceived (bool success, int errorCode, string errorMessage);
		void OrderIdReceived (string orderId);
	}
}
