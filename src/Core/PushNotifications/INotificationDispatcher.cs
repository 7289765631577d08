/*
 * Exposes the background and foreground notification-received events, each passing a notification
 * id string.
 */
using UnityEngine;

namespace Core.PushNotifications
{
	/// <summary>
	/// Notification dispatcher.
	/// </summary>
	public interface INotificationDispatcher
	{
		event OnNotificationReceivedInBackgroundEvent OnNotificationReceivedInBackground;
		event OnNotificationReceivedInForegroundEvent OnNotificationReceivedInForeground;
	}
}
