using UnityEngine;
using Core.Commons.Util;

namespace Core.PushNotifications
{
    /// <summary>
    /// The notifications module's settings, loaded lazily from the "NotificationsSettings" resource asset.
    /// </summary>
    public class NotificationModuleSettings : ScriptableObject
    {
        private static NotificationModuleSettings _instance;

        private static readonly string settingsResourceName = "NotificationsSettings";

        /// <summary>
        /// The command id of the device status request. The game's router takes the server's answer to 23 and leaves it,
        /// the first id after the game's core commands.
        /// </summary>
        [SerializeField]
        public int PDSCommandID = 23;

        /// <summary>The project the device registers with for remote notifications.</summary>
        [SerializeField]
        public string ProjectID = "";

        public static NotificationModuleSettings Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = ScriptableObjectUtil.Get<NotificationModuleSettings>(settingsResourceName);
                }
                return _instance;
            }
        }
    }
}
