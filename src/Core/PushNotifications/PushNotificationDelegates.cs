/*
 * Callback types for the push notification flow: native device registration outcomes,
 * notifications arriving in background or foreground, service status changes, and push-provider
 * token registration results.
 */
namespace Core.PushNotifications
{
	public delegate void OnDeviceRegisterExceptionEvent(string exception);

	public delegate void OnDeviceRegisterFailedEvent(string error);

	public delegate void OnDeviceRegisterNotificationSettingsEvent(bool localNotifications, bool pushNotifications, bool badges, bool alerts, bool sounds);

	public delegate void OnDeviceRegisteredEvent(string token);

	public delegate void OnNotificationReceivedInBackgroundEvent(string notificationID);

	public delegate void OnNotificationReceivedInForegroundEvent(string notificationID);

	/// <summary>
	/// Carries the device token and settings, plus whether local and push notifications are
	/// running, matching the INotificationService properties.
	/// </summary>
	public delegate void OnNotificationStatusChangedHandler(string deviceToken, DeviceNotificationsSettings settings, bool areLocalNotificationsRunning, bool arePushNotificationsRunning);

	public delegate void OnRegistrationFailure(string error);

	public delegate void OnTokenRegisterFailedEvent(string error);

	/// <summary>
	/// Token success callbacks take no arguments, while the failure callbacks carry an error
	/// string.
	/// </summary>
	public delegate void OnTokenRegisteredEvent();

	public delegate void OnTokenUnRegisterFailedEvent(string error);

	public delegate void OnTokenUnRegisteredEvent();

	public delegate void OnUnRegistrationFailure(string error);
}
