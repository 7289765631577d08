/*
 * Installs the notifications module when the object wakes. Once the module system reports ready,
 * it keeps the INotificationService to forward enable, disable and local-notification calls.
 */
using UnityEngine;
using Core.Net;
using Core;
using Core.PushNotifications;

public class CoreNotificationsPrefabSetup : MonoBehaviour
{	
	INotificationService _service;

	void Awake()
	{
		Modularity.InstallModule<CoreNotificationsModule>();

		Modularity.AddOnReadyCallback(onReady);
	}

	void onReady()
	{
		// _service stays null until this runs, so the forwarding methods below throw if they are
		// called earlier.
		_service = Modularity.GetService<INotificationService>();
	}

	public void Enable()
	{
		_service.Enable();
	}

	public void Disable()
	{
		_service.Disable();
	}

	void ScheduleDelayedLocalNotification(string message, long time, string title, int recurrenceType, int notificationID)
	{
		_service.ScheduleDelayedLocalNotification(message, time, title, recurrenceType, notificationID);
	}

	void CancelLocalNotification(int notificationID ) {
		_service.CancelLocalNotification(notificationID);
	}

}
