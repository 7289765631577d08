using UnityEngine;

namespace Core.Commons.Util
{
    /// <summary>
    /// Loads a settings asset by its resource name; where none ships, a new instance with the class's defaults is used.
    /// </summary>
    public static class ScriptableObjectUtil
    {
        public static T Get<T>(string resourceName) where T : ScriptableObject
        {
            T asset = Resources.Load<T>(resourceName);
            return asset != null ? asset : ScriptableObject.CreateInstance<T>();
        }
    }
}
