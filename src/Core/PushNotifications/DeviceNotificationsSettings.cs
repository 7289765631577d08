/*
 * Holds five on/off notification flags for the device and lets callers overwrite them while
 * learning whether anything actually changed.
 */
namespace Core.PushNotifications
{
	public class DeviceNotificationsSettings
	{
		public bool LocalNotifications;

		public bool PushNotifications;

		public bool Badges;

		public bool Alerts;

		public bool Sounds;

		public DeviceNotificationsSettings(bool localNotification, bool pushNotifications, bool badges, bool alerts, bool sounds)
		{
			this.LocalNotifications = localNotification;
			this.PushNotifications = pushNotifications;
			this.Badges = badges;
			this.Alerts = alerts;
			this.Sounds = sounds;
		}

		/// <summary>
		/// Compares each argument with its field, copies only the ones that differ, and returns
		/// true if at least one changed. Example: with all flags false, (true, false, false, false,
		/// false) sets LocalNotifications and returns true, and repeating the same call returns
		/// false.
		/// </summary>
		public bool Update(bool localNotification, bool pushNotifications, bool badges, bool alerts, bool sounds)
		{
			bool result = false;
			if (localNotification != this.LocalNotifications)
			{
				this.LocalNotifications = localNotification;
				result = true;
			}

			if (pushNotifications != this.PushNotifications)
			{
				this.PushNotifications = pushNotifications;
				result = true;
			}

			if (badges != this.Badges)
			{
				this.Badges = badges;
				result = true;
			}

			if (alerts != this.Alerts)
			{
				this.Alerts = alerts;
				result = true;
			}

			if (sounds != this.Sounds)
			{
				this.Sounds = sounds;
				result = true;
			}

			return result;
		}
	}

}
