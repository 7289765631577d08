/*
 * Notification service over NativeBridge. The constructor subscribes to the bridge's registration,
 * settings and received events. Enable sets the enabled flag and asks the native side for
 * permission and a token, and the answers update _deviceToken and _userSettings. Every change
 * reports status with the two running flags, and delayed local notifications wait in _delayed
 * until local notifications are running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core.Logging;

namespace Core.PushNotifications
{
    /// <summary>
    /// The notification service over the native bridge. Enable registers the device for remote notifications and asks
    /// for the user's permission; the token and the device's settings come back through the bridge, and each change of
    /// them is reported as the status. Local notifications go to the device while the user allows them.
    /// </summary>
    public class NotificationService : INotificationService
    {
        /// <summary>
        /// The handler receives the token, the settings and the local and push running flags, in
        /// that order.
        /// </summary>
        public event OnNotificationStatusChangedHandler OnNotificationStatusChangedHandler;

        public event OnRegistrationFailure OnRegistrationFailureHandler;

        /// <summary>Never raised: the device is not unregistered, Disable only reports push as stopped.</summary>
        public event OnUnRegistrationFailure OnUnregistrationFailureHandler;

        public event OnNotificationReceivedInBackgroundEvent OnNotificationReceivedInBackground;

        public event OnNotificationReceivedInForegroundEvent OnNotificationReceivedInForeground;

        private static ICoreLogger _logger = CoreLoggerFactory.GetLogger<NotificationService>();

        private readonly NativeBridge _bridge;

        /// <summary>
        /// Every setting starts false, so neither running flag can be true until the bridge reports
        /// settings.
        /// </summary>
        private readonly DeviceNotificationsSettings _userSettings = new DeviceNotificationsSettings(false, false, false, false, false);

        /// <summary>Notifications scheduled for later: they go to the device once local notifications run.</summary>
        private readonly Dictionary<int, Action> _delayed = new Dictionary<int, Action>();

        /// <summary>
        /// The token is null until the device registers, and a failed registration sets it back to
        /// null.
        /// </summary>
        private string _deviceToken;

        /// <summary>
        /// The flag is set by Enable and cleared by Disable; both running flags depend on it.
        /// </summary>
        private bool _enabled;

        public NotificationService(NativeBridge bridge)
        {
            _bridge = bridge;
            _bridge.OnDeviceRegistered += OnDeviceRegistered;
            _bridge.OnDeviceRegisterFailed += OnDeviceRegisterFailed;
            // A registration exception is handled like a failure: the token is cleared, the
            // failure event is raised and the status is reported.
            _bridge.OnDeviceRegisterException += OnDeviceRegisterFailed;
            _bridge.OnDeviceRegisterNotificationSettings += OnDeviceRegisterNotificationSettings;
            // Received notifications are forwarded only when someone listens, so no handler means
            // no call.
            _bridge.OnNotificationReceivedInBackground += id =>
            {
                if (OnNotificationReceivedInBackground != null) OnNotificationReceivedInBackground(id);
            };
            _bridge.OnNotificationReceivedInForeground += id =>
            {
                if (OnNotificationReceivedInForeground != null) OnNotificationReceivedInForeground(id);
            };
            // The bridge names its own object as the listener, so native answers come back to this
            // same bridge.
            _bridge.SetListener(_bridge.gameObject);
        }

        public DeviceNotificationsSettings UserSettings
        {
            get { return _userSettings; }
        }

        public bool ArePushNotificationsRunning
        {
            // Push runs only if the service is enabled, a token exists and push is allowed; for
            // example, enabled with push allowed but no token yet gives false.
            get { return _enabled && _deviceToken != null && _userSettings.PushNotifications; }
        }

        public bool AreLocalNotificationsRunning
        {
            get { return _enabled && _userSettings.LocalNotifications; }
        }

        public int AppIconBadgeNumber
        {
            get { return _bridge.AppIconBadgeNumber; }
            set { _bridge.AppIconBadgeNumber = value; }
        }

        public void Enable()
        {
            _logger.Debug("Enabling notifications");
            _enabled = true;
            // Permission is asked before registering; neither call changes the status until the
            // bridge answers.
            _bridge.RequestNotificationsPermission();
            _bridge.RegisterForRemoteNotifications(NotificationModuleSettings.Instance.ProjectID);
        }

        public void Disable()
        {
            _logger.Debug("Disabling notifications");
            _enabled = false;
            // Disable only reports the new status; notifications already scheduled are left as
            // they are.
            StatusChanged();
        }

        public void ScheduleLocalNotification(string message, long time, string title, int recurrenceType, int notificationID)
        {
            // A notification sent while local notifications are off is dropped, not queued;
            // ScheduleDelayedLocalNotification queues instead.
            if (!AreLocalNotificationsRunning)
            {
                _logger.Debug("Local notifications are not running, notification " + notificationID + " is not scheduled");
                return;
            }
            _bridge.ScheduleLocalNotification(message, time, title, recurrenceType, notificationID);
        }

        public void ScheduleDelayedLocalNotification(string message, long time, string title, int recurrenceType, int notificationID)
        {
            // The lambda captures the arguments, and a second call with the same id replaces the
            // first pending entry.
            _delayed[notificationID] = () => _bridge.ScheduleLocalNotification(message, time, title, recurrenceType, notificationID);
            // The delayed notification is sent at once if local notifications are already running.
            ScheduleDelayed();
        }

        public void CancelLocalNotification(int notificationID)
        {
            // Cancelling removes a pending delayed entry as well as anything already on the
            // device.
            _delayed.Remove(notificationID);
            _bridge.CancelLocalNotification(notificationID);
        }

        private void ScheduleDelayed()
        {
            if (!AreLocalNotificationsRunning)
            {
                return;
            }
            // The values are copied and the dictionary cleared before running, so each pending
            // schedule runs once.
            var schedules = _delayed.Values.ToArray();
            _delayed.Clear();
            foreach (var schedule in schedules)
            {
                schedule();
            }
        }

        private void OnDeviceRegistered(string token)
        {
            _logger.Info("Device registered for remote notifications, token " + token);
            _deviceToken = token;
            StatusChanged();
        }

        private void OnDeviceRegisterFailed(string error)
        {
            _logger.Warn("Device registration for remote notifications failed: " + error);
            _deviceToken = null;
            if (OnRegistrationFailureHandler != null)
            {
                OnRegistrationFailureHandler(error);
            }
            StatusChanged();
        }

        private void OnDeviceRegisterNotificationSettings(bool localNotifications, bool pushNotifications, bool badges, bool alerts, bool sounds)
        {
            // StatusChanged and the delayed flush run only when Update returns true.
            if (_userSettings.Update(localNotifications, pushNotifications, badges, alerts, sounds))
            {
                StatusChanged();
                // The flush comes after the new settings are in place, because ScheduleDelayed
                // checks them.
                ScheduleDelayed();
            }
        }

        private void StatusChanged()
        {
            // The flags are computed again on every report, so each report shows the current
            // state.
            _logger.Debug("Notification status: local " + AreLocalNotificationsRunning + ", push " + ArePushNotificationsRunning);
            if (OnNotificationStatusChangedHandler != null)
            {
                OnNotificationStatusChangedHandler(_deviceToken, _userSettings, AreLocalNotificationsRunning, ArePushNotificationsRunning);
            }
        }
    }
}
