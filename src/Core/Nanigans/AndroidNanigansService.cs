/*
 * Forwards tracking calls to a native Android tracker object. Each method logs its arguments at
 * debug level, then calls the Java method of the given name with the same arguments. The Java
 * object is fetched once from the class's static getInstance and kept in a static field, so every
 * instance of this service shares it. Init reads the two app ids from the settings asset and
 * passes them on.
 */
using UnityEngine;

namespace Core.Nanigans
{
    public class AndroidNanigansService : INanigansService {
        /// <summary>
        /// Filled lazily by the android property and shared by every instance.
        /// </summary>
        private static AndroidJavaObject _javaObject;
        private static Logging.ICoreLogger _logger = Logging.CoreLoggerFactory.GetLogger<AndroidNanigansService>();

        public void SetDebug(bool debug) {
            _logger.Debug("debug: " + debug);
            android.Call("setDebug", debug);
        }

        public void Init () {
			var settings = CoreNanigansSettings.Instance;
            _logger.Debug (string.Format("initializing: fbAppId={0}, nanAppId={1}", settings.FacebookAppId, settings.NanigansAppId));
            android.Call("init", settings.FacebookAppId, settings.NanigansAppId);
		}

		public void SetUserId (string userId) {
            _logger.Debug ("setting user id: " + userId);
            android.Call("setUserId", userId);
		}

		public void SetTrackingEnabled (bool enabled) {
            _logger.Debug ("setting tracking enabled: " + enabled);
            android.Call("setTrackingEnabled", enabled);
		}

        public bool IsTrackingEnabled()
        {
            // Call<bool> converts the Java boolean result. The value is read before logging, so
            // the logged value is the one returned.
            bool enabled = android.Call<bool>("trackingEnabled");
            _logger.Debug ("Tracking is enabled: " + enabled);
            return enabled;
        }

        public void Destroy() {
            _logger.Debug ("destroying nanigans tracker");
            android.Call ("destroy");
        }

        public void TrackAppLaunch(string deepLink = "") {
            _logger.Debug ("tracking app launch - deepLink: " + deepLink);
            android.Call("trackAppLaunch", deepLink);
        }   

        public void TrackUserLogin (string userId) {
            _logger.Debug ("tracking login - userId: " + userId);
            android.Call("trackUserLogin", userId);
        }

        public void TrackUserRegistration (string userId) {
            _logger.Debug ("tracking registration - userId: " + userId);
            android.Call("trackUserRegistration", userId);
        }

        /// <summary>
        /// Arguments cross to Java in this order and with these C# types, so the Java method has to
        /// accept a float, a string and a double.
        /// </summary>
        public void TrackAddToCart (float value, string sku, double quantity) {
            _logger.Debug ("tracking add to cart - value: " + value + ", sku: " + sku + ", quantity: " + quantity);
            android.Call("trackAddToCart", value, sku, quantity);
        }

        public void TrackPurchase (float value, string sku, double quantity) {
            _logger.Debug ("tracking purchase - value: " + value + ", sku: " + sku + ", quantity: " + quantity);
            android.Call("trackPurchase", value, sku, quantity);
        }

        private static AndroidJavaObject android {
            get {
                // The class lookup and the getInstance call run only while nothing is cached.
                // Later calls reuse the stored object.
                if (_javaObject == null) {
                    AndroidJavaClass nanigansTracker = new AndroidJavaClass("com.elroria.core.nanigans.NanigansTracker");
                    _javaObject = nanigansTracker.CallStatic<AndroidJavaObject>("getInstance");
                    _logger.Debug("_javaObject: " + _javaObject);
                }
                return _javaObject;
            }
        }
    }
}
