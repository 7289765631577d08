/*
 * Push backend contract that registers or unregisters a device with an app key and secret. A
 * device is identified either by a token or by an APID with a GCM registration id. Four events
 * report success or failure of registering and unregistering.
 */
namespace Core.PushNotifications
{
	public interface IPushProvider
	{
		event OnTokenRegisteredEvent OnTokenRegistered;
		
		event OnTokenUnRegisteredEvent OnTokenUnRegistered;
		
		event OnTokenRegisterFailedEvent OnTokenRegisterFailed;
		
		event OnTokenUnRegisterFailedEvent OnTokenUnRegisterFailed;
		
		void RegisterDeviceToken (string appKey, string appSecret, string token);
		
		void RegisterAPID (string appKey, string appSecret, string APID, string GCMRegistrationID);
		
		void UnregisterDeviceToken (string appKey, string appSecret, string token);
		
		void UnregisterAPID (string appKey, string appSecret, string APID, string GCMRegistrationID);
	}
}
