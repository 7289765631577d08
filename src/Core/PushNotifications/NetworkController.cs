/*
 * Reports the device's push-notification status to the server whenever the notification service
 * says it changed. The constructor subscribes to the service's status event. Each event is turned
 * into a ChangePushNotificationDeviceStatusRequestMsg, which is sent over the socket service as a
 * binary command whose id comes from the module settings.
 */
using System;
using Com.Quabeto.Core.Protocol.Player.Mobile.Pushnotification;
using Core.Net;
using UnityEngine;

namespace Core.PushNotifications
{
	public class NetworkController
	{
		private ISocketService _socketService;

		private INotificationService _notificationService;

		private static Core.Logging.ICoreLogger _logger = Core.Logging.CoreLoggerFactory.GetLogger<NetworkController>();

		public NetworkController(Core.Net.ISocketService socketService, INotificationService notificationService)
		{
			_socketService = socketService;
			_notificationService = notificationService;
			addNotificationListeners();
		}

		private void addNotificationListeners()
		{
			_logger.Debug("Adding notification listeners");
			_notificationService.OnNotificationStatusChangedHandler += _notificationService_OnNotificationStatusChangedHandler;
		}

		private void _notificationService_OnNotificationStatusChangedHandler(string deviceToken, DeviceNotificationsSettings settings, bool areLocalRunning, bool arePushRunning)
		{
			var changePushNotificationDeviceStatusRequestMsg = new ChangePushNotificationDeviceStatusRequestMsg();
			changePushNotificationDeviceStatusRequestMsg.Active = arePushRunning;
			// The token is sent only while push is running and the token is non-null; otherwise
			// Device is empty. Example: arePushRunning false with token 'abc' sends Active false
			// and an empty Device.
			if (arePushRunning && deviceToken != null)
			{
				changePushNotificationDeviceStatusRequestMsg.Device = deviceToken;
			}
			else
			{
				changePushNotificationDeviceStatusRequestMsg.Device = string.Empty;
			}

			// Logs the raw token even when an empty Device is being sent.
			_logger.Debug(String.Format("Sending PDS token: {0}", deviceToken));
            
			var request = new BinaryServerCommand(NotificationModuleSettings.Instance.PDSCommandID, changePushNotificationDeviceStatusRequestMsg.ToBytes());
			
			_socketService.Send(request);
		}
	}
}
