/*
 * Android side of the notifications bridge. Each call becomes a call on one Java plugin object,
 * which is fetched the first time it is needed and then cached.
 */
using UnityEngine;

namespace Core.PushNotifications
{
    /// <summary>
    /// Forwards each call to the Java-side notifications plugin through the Unity Android bridge. The plugin answers
    /// by sending the Native* messages to the listener object.
    /// </summary>
    class NativeWrapperAndroid : INativeWrapper
    {
        /// <summary>
        /// The field is static, so every wrapper instance shares the one Java object.
        /// </summary>
        private static AndroidJavaObject _javaObject;

        public void SetListener(GameObject gameObject)
        {
            // Only the object's name is passed, so the plugin receives a name, not a reference to
            // the object.
            android.Call("setListener", gameObject.name);
        }

        public void RegisterForRemoteNotifications(string projectID)
        {
            android.Call("registerForRemoteNotifications", projectID);
        }

        public void RequestUserNotificationSettings()
        {
            android.Call("requestUserNotificationSettings");
        }

        public void RequestNotificationsPermission()
        {
            android.Call("requestNotificationsPermission");
        }

        public void SetAppInBackground()
        {
            android.Call("setAppInBackground");
        }

        public void SetAppInForeground()
        {
            android.Call("setAppInForeground");
        }

        public void ScheduleLocalNotification(string message, long timestamp, string title, int recurrenceType, int notificationID)
        {
            // The timestamp and ids go through to Java unchanged, in this order.
            android.Call("scheduleLocalNotification", message, timestamp, title, recurrenceType, notificationID);
        }

        public void CancelLocalNotification(int notificationID)
        {
            android.Call("cancelLocalNotification", notificationID);
        }

        public int AppIconBadgeNumber
        {
            // Each read calls into Java, and nothing is cached on this side.
            get { return android.Call<int>("getAppIconBadgeNumber"); }
            set { android.Call("setAppIconBadgeNumber", value); }
        }

        /// <summary>
        /// Looks up the Java class and fetches its singleton on first use.
        /// </summary>
        private static AndroidJavaObject android
        {
            get
            {
                // The Java class is looked up only on first use; later calls reuse _javaObject.
                if (_javaObject == null)
                {
                    AndroidJavaClass plugin = new AndroidJavaClass("com.elroria.core.pushnotifications.NotificationsPlugin");
                    _javaObject = plugin.CallStatic<AndroidJavaObject>("getInstance");
                }
                return _javaObject;
            }
        }
    }
}
