using UnityEngine;

using Core.Logging;


#if UNITY_ANDROID
namespace Core.Payment
{
/// <summary>
/// This class is the C# interface to the Java methods described here
/// https://github.com/onepf/AndroidBilling/wiki/Trivial-Drive-V2-Tutorial
/// under the heading "Inventory" -> "Query the inventory".
/// </summary>
public class GoogleIAB
{
	#region static vars
	private static AndroidJavaObject _javaObject;

    private static ICoreLogger _logger = CoreLoggerFactory.GetLogger<GoogleIAB>();
	#endregion
	
	#region setup, start
	public static void Init(string publicKey, bool debug = false)
	{
		android.Call("init", publicKey, debug);
	}
	#endregion

	#region queries
	/// <summary>
	/// Asynchronous wrapper for inventory query that you can call from unity.
	/// Unity object will be notified with responses for queryInventoryFinished, 
	/// queryInventoryFailed (used to be queryInventorySucceeded and queryInventoryFailed)
	/// </summary>
	public static void QueryInventory() 
	{
		android.Call("queryInventory");
	}
	
	/// <summary>
	/// Asynchronous wrapper for inventory query that you can call from unity.
	/// Unity object will be notified with responses for onQueryDetailsFinished,
	/// ususally passed as Json file with info.
	/// </summary>
	public static void QueryDetails(string[] skus) 
	{
		android.Call("queryDetails", string.Join(",", skus));
	}
	#endregion

	#region purchase related functions
	/// <summary>
	/// Asynchronous wrapper around inventory purchase flow call that you can call from unity.
	/// Before starting new product purchase we check if we already bought it but haven't consumed.
	/// When done, unity object is notified with message onPurchaseFinished or onPurchaseFailed
	/// </summary>
	/// <param name="sku">Sku.</param>
	/// <param name="developerPayload">Developer payload.</param>
	public static void PurchaseProduct(string sku, string developerPayload) 
	{
		_logger.Debug( "Going to buy package: " + sku);
		
		android.Call("purchaseProduct", sku, developerPayload);
	}

	/// <summary>
	/// Asynchronous wrapper for consuming product that you can call from unity.
	/// Unity object is notified when products is consumed with message onConsumeFinished.
	/// </summary>
	/// <param name="token">Token.</param>
	public static void ConsumeProduct(string token)
	{
		android.Call("consumeProduct", token);
	}
	
	/// <summary>
	/// Consumes all products at once.
	/// </summary>
	/// <param name="tokens">Tokens.</param>
	public static void ConsumeProducts(string[] tokens)
	{
        _logger.Debug("Consuming products: " + string.Join(",", tokens));
        android.Call("consumeProducts", string.Join(",", tokens));
	}
	#endregion

	#region properties, fields
	private static AndroidJavaObject android
	{
		get 
		{
			if(_javaObject == null)
			{
                AndroidJavaClass up = new AndroidJavaClass("com.elroria.core.payments.googleplay.GoogleIAB");
				_javaObject = up.CallStatic<AndroidJavaObject>("instance");
                _logger.Debug("_javaObject: " + _javaObject);
			}
			
			return _javaObject;
		}
	}
	#endregion
}
}
#endif
