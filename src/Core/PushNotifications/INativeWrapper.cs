/*
 * Internal contract for C# services calling into native notification code. It sets a listener
 * GameObject, registers with a project id, and requests settings and permission. It reports
 * background or foreground state, schedules or cancels local notifications by id, and holds the
 * badge number.
 */
using UnityEngine;

namespace Core.PushNotifications
{
	interface INativeWrapper
	{
		//  Exposed to C# services
		void SetListener(GameObject gameObject);
		
		void RegisterForRemoteNotifications(string projectID);
		
		void RequestUserNotificationSettings();
		
		void RequestNotificationsPermission();
		
		void SetAppInBackground();
		
		void SetAppInForeground();
		
		void ScheduleLocalNotification(string message, long timestamp, string title, int recurrenceType, int notificationID);

		void CancelLocalNotification(int notificationID);

		int AppIconBadgeNumber { get; set;}
	}
}
