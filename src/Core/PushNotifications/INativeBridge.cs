/*
 * Internal bridge whose string-taking methods are exposed to native code, with one event matching
 * each method. The events cover device registration success, failure, exception and notification
 * settings, and notifications received in the background or foreground.
 */
using UnityEngine;

namespace Core.PushNotifications
{
	interface INativeBridge
	{
		//  Methods exposed to native
		void NativeRegisterSuccess(string token);

		void NativeRegisterFail(string error);

		void NativeRegisterException(string exception);

		/// <summary>
		/// Settings arrive here as one string, while the matching event delivers five separate bool
		/// flags.
		/// </summary>
		void NativeRegisterNotificationSettings(string settings);

		void NativeNotificationReceivedInBackground(string notificationID);

		void NativeNotificationReceivedInForeground(string notificationID);
	
		event OnDeviceRegisteredEvent OnDeviceRegistered;
		
		event OnDeviceRegisterFailedEvent OnDeviceRegisterFailed;
		
		event OnDeviceRegisterExceptionEvent OnDeviceRegisterException;
		
		event OnDeviceRegisterNotificationSettingsEvent OnDeviceRegisterNotificationSettings;
		
		event OnNotificationReceivedInBackgroundEvent OnNotificationReceivedInBackground;
		
		event OnNotificationReceivedInForegroundEvent OnNotificationReceivedInForeground;
	}

}
