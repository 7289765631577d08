/*
 * Forwards notification requests from the game to a native plugin wrapper and turns the plugin's
 * string callbacks back into typed C# events. Calls such as RegisterForRemoteNotifications go out
 * through the static Plugin, and results come back into the Native* methods, which log them and
 * raise the matching event through a null-checked invocator. When Plugin is null, settings and
 * registration requests are answered locally with an all-false settings string and an
 * unsupported-device failure. Unity's pause and resume hook tells the plugin whether the app is in
 * the background and, on resume, asks again for the user's settings.
 */
using UnityEngine;
using System;
using Core;
using Core.PushNotifications;

namespace Core.PushNotifications
{
    public class NativeBridge : MonoBehaviour, INativeBridge, INativeWrapper
	{
		#region Constants, statics

		/// <summary>
		/// Shared by every NativeBridge instance; each INativeWrapper member of this class
		/// delegates to it.
		/// </summary>
		private static readonly INativeWrapper Plugin = new NativeWrapperAndroid();
		
		public static readonly string UNSUPPORTED_DEVICE_ERROR = "Error: Notifications are not supported on this system!";
		/// <summary>
		/// Written in the ' || ' and ' = ' format that NativeRegisterNotificationSettings parses,
		/// so the fallback yields five false flags.
		/// </summary>
		private static readonly string UNSUPPORTED_DEVICE_SETTINGS = "localEnabled = false || pushEnabled = false || badge = false || alert = false || sound = false";

		#endregion
		
		#region Events

		public event OnDeviceRegisteredEvent OnDeviceRegistered;

		public event OnDeviceRegisterFailedEvent OnDeviceRegisterFailed;

		public event OnDeviceRegisterExceptionEvent OnDeviceRegisterException;

		public event OnDeviceRegisterNotificationSettingsEvent OnDeviceRegisterNotificationSettings;

		public event OnNotificationReceivedInBackgroundEvent OnNotificationReceivedInBackground;

		public event OnNotificationReceivedInForegroundEvent OnNotificationReceivedInForeground;

		#endregion

		#region Private fields

		private static Core.Logging.ICoreLogger _logger = Core.Logging.CoreLoggerFactory.GetLogger<NativeBridge>();

		#endregion

		#region Properties

		/// <summary>
		/// Reads 0 and ignores writes when there is no plugin.
		/// </summary>
		public int AppIconBadgeNumber
		{
			get
			{
			    return Plugin != null ? Plugin.AppIconBadgeNumber : 0;
			}
			set
			{
				if (Plugin != null)
				{
					Plugin.AppIconBadgeNumber = value;				    
				}
			}
		}

		#endregion

		#region INativeWrapper
		
		public void SetListener(GameObject gameObject)
		{
			if (Plugin != null)
			{
				Plugin.SetListener(gameObject);
			}
		}
		
		public void RegisterForRemoteNotifications(string projectID)
		{
			_logger.Debug("RegisterForRemoteNotifications");
			
			if (Plugin != null)
			{
				Plugin.RegisterForRemoteNotifications(projectID);
			}
			else
			{
				// Settings are raised before the failure, so subscribers see the all-false
				// settings first and then the unsupported-device error.
				NativeRegisterNotificationSettings(UNSUPPORTED_DEVICE_SETTINGS);
				NativeRegisterFail(UNSUPPORTED_DEVICE_ERROR);
			}
		}
		
		public void RequestUserNotificationSettings()
		{
			_logger.Debug("RequestUserNotificationSettings");
			
			if (Plugin != null)
			{
				Plugin.RequestUserNotificationSettings();
			}
			else
			{
				NativeRegisterNotificationSettings(UNSUPPORTED_DEVICE_SETTINGS);
			}
		}
		
		public void RequestNotificationsPermission()
		{
			if (Plugin != null)
			{
				Plugin.RequestNotificationsPermission();
			}
			else
			{
				NativeRegisterNotificationSettings(UNSUPPORTED_DEVICE_SETTINGS);
			}
		}
		
		public void SetAppInBackground()
		{
			if (Plugin != null)
			{
				Plugin.SetAppInBackground();
			}
		}
		
		public void SetAppInForeground()
		{
			if (Plugin != null)
			{
				Plugin.SetAppInForeground();
			}
		}
		
		public void ScheduleLocalNotification(string message, long timestamp, string title, int recurrenceType, int notificationID)
		{	
			if (Plugin != null)
			{
				Plugin.ScheduleLocalNotification(message, timestamp, title, recurrenceType, notificationID);
			}
		}
		
		public void CancelLocalNotification(int notificationID)
		{
			if (Plugin != null)
			{
				Plugin.CancelLocalNotification(notificationID);
			}
		}

		#endregion

		#region INativeBridge

		/// <summary>
		/// Parsing is positional: the string is split on ' || ' into at least five parts, and in
		/// each part the text after ' = ' is compared exactly with 'true', while the names before '
		/// = ' are ignored. Example: 'localEnabled = true || pushEnabled = false || badge = true ||
		/// alert = false || sound = true' gives (true, false, true, false, true). Any other value,
		/// such as 'True', becomes false. Fewer than five parts, or a part without ' = ', makes
		/// indexing throw before the event is raised.
		/// </summary>
		public void NativeRegisterNotificationSettings(string settings)
		{
			_logger.Debug("NativeBridge: NativeRegisterNotificationSettings " + settings);
		
			//Split string into bool array
			string[] settingsParts = settings.Split(new string[] { " || " }, StringSplitOptions.None);
			
			bool localNotification = settingsParts[0].Split(new string[] { " = " }, StringSplitOptions.None)[1] == "true";
			bool pushNotifications = settingsParts[1].Split(new string[] { " = " }, StringSplitOptions.None)[1] == "true";
			bool badges = settingsParts[2].Split(new string[] { " = " }, StringSplitOptions.None)[1] == "true";
			bool alerts = settingsParts[3].Split(new string[] { " = " }, StringSplitOptions.None)[1] == "true";
			bool sounds = settingsParts[4].Split(new string[] { " = " }, StringSplitOptions.None)[1] == "true";

			OnDeviceRegisterNotificationSettingsInvocator(localNotification, pushNotifications, badges, alerts, sounds);
		}
			
		public void NativeRegisterSuccess(string token)
		{
			_logger.Debug("NativeBridge: NativeRegisterSuccess " + token);
			
			OnDeviceRegisteredInvocator(token);
		}
		
		public void NativeRegisterFail(string error)
		{
			_logger.Debug("NativeBridge: NativeRegisterFail " + error);
			
			OnDeviceRegisterFailedInvocator(error);
		}
		
		public void NativeRegisterException(string exception)
		{
			_logger.Debug("NativeBridge: NativeRegisterException " + exception);
			
			OnDeviceRegisterExceptionInvocator(exception);
		}
		
		public void NativeNotificationReceivedInBackground(string notificationID)
		{
			_logger.Debug("NativeBridge: NativeNotificationReceivedInBackground " + notificationID);
			
			OnNotificationReceivedInBackgroundInvocator(notificationID);
		}
		
		public void NativeNotificationReceivedInForeground(string notificationID)
		{
			_logger.Debug("NativeBridge: NativeNotificationReceivedInForeground " + notificationID);
			
			OnNotificationReceivedInForegroundInvocator(notificationID);
		}

		#endregion

		#region Invocators
		
		/// <summary>
		/// Each invocator checks for subscribers first, because raising an event that has none
		/// attached would throw a NullReferenceException.
		/// </summary>
		private void OnDeviceRegisterNotificationSettingsInvocator(bool localNotification, bool pushNotifications, bool badges, bool alerts, bool sounds)
		{
			if (OnDeviceRegisterNotificationSettings != null) 
			{
				OnDeviceRegisterNotificationSettings(localNotification, pushNotifications, badges, alerts, sounds);
			}
		}

		private void OnNotificationReceivedInForegroundInvocator(string notificationID)
		{
			if (OnNotificationReceivedInForeground != null) 
			{
				OnNotificationReceivedInForeground(notificationID);
			}
		}
		
		private void OnNotificationReceivedInBackgroundInvocator(string notificationID)
		{
			if (OnNotificationReceivedInBackground != null) 
			{
				OnNotificationReceivedInBackground(notificationID);
			}
		}
		
		private void OnDeviceRegisterExceptionInvocator(string exception)
		{
			if (OnDeviceRegisterException != null) 
			{
				OnDeviceRegisterException(exception);
			}
		}
		
		private void OnDeviceRegisterFailedInvocator(string error)
		{
			if (OnDeviceRegisterFailed != null) 
			{
				OnDeviceRegisterFailed(error);
			}
		}
		
		private void OnDeviceRegisteredInvocator(string token)
		{
			if (OnDeviceRegistered != null) 
			{
				OnDeviceRegistered(token);
			}
		}

		#endregion

		#region Unity behaviour
		
		/// <summary>
		/// Unity calls this with true when the app is paused and false when it resumes.
		/// </summary>
		private void OnApplicationPause(bool paused)
		{
			if (paused)
			{
				_logger.Debug("NativeBridge: paused");
				
				SetAppInBackground();
			}
			else
			{
				_logger.Debug("NativeBridge: resumed");
				
				SetAppInForeground();
				// Re-requesting settings on resume lets subscribers pick up any change the user
				// made while the app was away; without a plugin this reports the all-false
				// settings.
				RequestUserNotificationSettings();
			}
		}

		#endregion
	}
}
