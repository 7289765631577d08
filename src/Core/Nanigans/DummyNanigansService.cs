/*
 * Stands in for the native tracking service. Every call only writes a debug log line with its
 * arguments, so callers can run unchanged. The one piece of state is the tracking flag, which
 * IsTrackingEnabled returns as last set.
 */
using Core.Logging;

namespace Core.Nanigans
{
    public class DummyNanigansService : INanigansService {
        private static ICoreLogger _logger = CoreLoggerFactory.GetLogger<DummyNanigansService>();
        /// <summary>
        /// Starts false, so IsTrackingEnabled reports false until SetTrackingEnabled is called.
        /// </summary>
        private bool _trackingEnabled = false;

        public void SetDebug(bool debug) {
            _logger.Debug("debug: " + debug);
        }

        public void Init () {
			// Init still loads the settings asset to log its ids, matching what the native service
			// sends at init.
			var settings = CoreNanigansSettings.Instance;
            _logger.Debug (string.Format("initializing: fbAppId={0}, nanAppId={1}", settings.FacebookAppId, settings.NanigansAppId));
		}

		public void SetUserId (string userId) {
            _logger.Debug ("setting user id: " + userId);
		}

		public void SetTrackingEnabled (bool enabled) {
            _logger.Debug ("setting tracking enabled: " + enabled);
			_trackingEnabled = enabled; 
		}

        public bool IsTrackingEnabled()
        {
            _logger.Debug ("Tracking is enabled: " + _trackingEnabled);
            return _trackingEnabled;
        }

        public void Destroy() {
            _logger.Debug ("destroying nanigans tracker");
        }

        public void TrackAppLaunch(string deepLink = "") {
            _logger.Debug ("tracking app launch - deepLink: " + deepLink);
        }   

        public void TrackUserLogin (string userId) {
            _logger.Debug ("tracking login - userId: " + userId);
        }

        public void TrackUserRegistration (string userId) {
            _logger.Debug ("tracking registration - userId: " + userId);
        }

        public void TrackAddToCart (float value, string sku, double quantity) {
            _logger.Debug ("tracking add to cart - value: " + value + ", sku: " + sku + ", quantity: " + quantity);
        }

        public void TrackPurchase (float value, string sku, double quantity) {
            _logger.Debug ("tracking purchase - value: " + value + ", sku: " + sku + ", quantity: " + quantity);
        }
    }
}
