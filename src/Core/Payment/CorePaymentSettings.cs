/*
 * Provides a ScriptableObject singleton with payment configuration. Instance loads the asset named
 * "PaymentsSettings" through ScriptableObjectUtil on first access and caches it.
 */
using UnityEngine;
using Core.Commons.Util;

namespace Core.Payment
{
    public class CorePaymentSettings : ScriptableObject
    {
        #region singleton instance

        private static readonly string settingsResourceName = "PaymentsSettings";
        private static CorePaymentSettings _instance;
        public static CorePaymentSettings Instance
        {

            get
            {
                // If the load returns null, the lookup is tried again on every access.
                if (_instance == null)
                {
                    _instance = ScriptableObjectUtil.Get<CorePaymentSettings>(settingsResourceName);
                }
                return _instance;
            }
        }
		#endregion

        #region properties
	    [SerializeField]
		public AndroidPlatform AndroidPlatform;

		[SerializeField]
		public string IABKey;

		[SerializeField]
		public bool UseAndroid;

		[SerializeField]
		public bool UseIOS;

		#endregion
    }
}
