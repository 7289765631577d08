using System;
using UnityEngine;

namespace Core.Payment
{
	/// <summary>
	/// The object that the Java side of GoogleIAB answers through UnitySendMessage: each answer is raised as the event of
	/// its name, with the message the Java side sent (JSON). The shop listens to the instance of the running player.
	/// </summary>
	public class CorePaymentsGooglePlayListener : MonoBehaviour
	{
		public static CorePaymentsGooglePlayListener Instance { get; private set; }

		public event Action<bool>   BillingSupported;
		public event Action<string> InventoryReceived;
		public event Action<string> ProductDetailsReceived;
		public event Action<string> PurchaseFinished;
		public event Action<string> PurchaseFailed;
		public event Action<string> ConsumeFinished;

		private void Awake()
		{
			Instance = this;
		}

		public void onBillingSupported(string message)
		{
			Raise(BillingSupported, true);
		}

		public void onBillingNotSupported(string error)
		{
			Raise(BillingSupported, false);
		}

		public void queryInventoryFinished(string purchasesJson)
		{
			Raise(InventoryReceived, purchasesJson);
		}

		public void onQueryDetailsFinished(string detailsJson)
		{
			Raise(ProductDetailsReceived, detailsJson);
		}

		public void onPurchaseFinished(string purchaseJson)
		{
			Raise(PurchaseFinished, purchaseJson);
		}

		public void onPurchaseFailed(string errorJson)
		{
			Raise(PurchaseFailed, errorJson);
		}

		public void onConsumeFinished(string purchaseJson)
		{
			Raise(ConsumeFinished, purchaseJson);
		}

		private static void Raise<T>(Action<T> handler, T value)
		{
			if(handler != null)
			{
				handler(value);
			}
		}
	}
}
