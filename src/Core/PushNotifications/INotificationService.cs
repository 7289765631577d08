/*
 * Public notification service contract that adds to the dispatcher events for status changes and
 * for registration and unregistration failures. It exposes device settings and whether push and
 * local notifications are running. It offers Enable, Disable, scheduling and cancelling of local
 * notifications, and the badge number.
 */
using UnityEngine;

namespace Core.PushNotifications
{
	public interface INotificationService : INotificationDispatcher
	{
		event OnNotificationStatusChangedHandler
			OnNotificationStatusChangedHandler;
		
		event OnRegistrationFailure
			OnRegistrationFailureHandler;

		event OnUnRegistrationFailure
			OnUnregistrationFailureHandler;

		DeviceNotificationsSettings UserSettings
		{
			get;
		}

		bool ArePushNotificationsRunning
		{
			get;
		}

		bool AreLocalNotificationsRunning
		{
			get;
		}
		
		void Enable();

		void Disable();

		void ScheduleLocalNotification(string message, long time, string title, int recurrenceType, int notificationID);
		
		/// <summary>
		/// Takes the same parameters as ScheduleLocalNotification.
		/// </summary>
		void ScheduleDelayedLocalNotification(string message, long time, string title, int recurrenceType, int notificationID);

		void CancelLocalNotification(int notificationID);

		int AppIconBadgeNumber { get; set;}
	}
}
