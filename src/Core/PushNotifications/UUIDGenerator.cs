/*
 * Keeps one random GUID per device in PlayerPrefs under a fixed key. The first GetUUID call
 * creates, stores and saves it, and later calls read it back. ResetUUID deletes the key, so the
 * next GetUUID makes a new one.
 */
using System;

using Core.Logging;
using UnityEngine;

namespace Core.PushNotifications
{
    public class UUIDGenerator
    {
        private static ICoreLogger _logger = CoreLoggerFactory.GetLogger<UUIDGenerator>();

        public static string GetUUID()
        {
            string UUIDKeyName = "PELSALIA.Core.UUID";
            string uuid;
            if (PlayerPrefs.HasKey(UUIDKeyName))
            {
                uuid = PlayerPrefs.GetString(UUIDKeyName);
            }
            else
            {
                uuid = Guid.NewGuid().ToString();
                PlayerPrefs.SetString(UUIDKeyName, uuid);
                // Saving at once writes the new ID to disk without waiting for the app to quit, so
                // it survives an abnormal exit.
                PlayerPrefs.Save();
            }

            _logger.Debug("Returned UUID : " + uuid);
            return uuid;
        }

        public static void ResetUUID()
        {
            PlayerPrefs.DeleteKey("PELSALIA.Core.UUID");
        }
    }
}
