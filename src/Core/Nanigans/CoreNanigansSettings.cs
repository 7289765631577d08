/*
 * Singleton asset holding the two app ids that the tracking services pass on at init. It is
 * fetched once through ScriptableObjectUtil.Get by resource name and cached in a static field.
 */
using UnityEngine;
using Core.Commons.Util;

namespace Core.Nanigans
{
    public class CoreNanigansSettings : ScriptableObject
    {
        private static CoreNanigansSettings _instance;

        private static readonly string settingsResourceName = "NanigansSettings";

        [SerializeField]
        public string FacebookAppId;

        [SerializeField]
        public int NanigansAppId;

        public static CoreNanigansSettings Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = ScriptableObjectUtil.Get<CoreNanigansSettings>(settingsResourceName);
                }
                return _instance;
            }
        }
    }
}
