using UnityEngine;

namespace com.elroria.cyleNor
{
    /// <summary>
    /// The game's log: each line carries its LogMessageType and goes to the Unity log.
    /// </summary>
    public static class CyleNor
    {
        public static void Log(string message, LogMessageType type)
        {
            Debug.Log("[" + type + "] " + message);
        }

        public static void LogWarning(string message, LogMessageType type)
        {
            Debug.LogWarning("[" + type + "] " + message);
        }

        public static void LogError(string message, LogMessageType type)
        {
            Debug.LogError("[" + type + "] " + message);
        }
    }
}
