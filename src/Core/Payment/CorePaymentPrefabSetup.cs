/*
 * On Awake, installs CorePaymentModule through Modularity, hands it three command IDs from the
 * Inspector in a NetworkSettings, and registers a ready callback. That callback fetches
 * IPaymentService. SetPing then passes a ping JSON string to the service and initializes it.
 * SetPing must therefore come after the ready callback, or _service is still null.
 */
using UnityEngine;
using Core.Logging;

namespace Core.Payment
{
    public class CorePaymentPrefabSetup : MonoBehaviour
    {
        #region Network Command IDs
        /// <summary>
        /// Set in the Inspector and copied into NetworkSettings during Awake; later changes are not
        /// passed on.
        /// </summary>
        [SerializeField]
        [Tooltip("Open Transaction List Command ID")]
        [Header("Network Command IDs")]
        private int OTLCommandId;

        [SerializeField]
        [Tooltip("Finish Transaction Command ID")]
        private int FTACommandId;

        [Tooltip("Verify Purchase Command ID")]
        [SerializeField]
        private int VPPCommandId;
        #endregion

        private IPaymentService _service;
        private ICoreLogger logger = CoreLoggerFactory.GetLogger<CorePaymentPrefabSetup>();

        private void Awake()
        {
            logger.Debug( "Payment Prefab Setup Awake()");
            CorePaymentModule paymentModule = Modularity.InstallModule<CorePaymentModule>();
            NetworkSettings settings = new NetworkSettings();
            settings.SetOTL(OTLCommandId);
            settings.SetFTA(FTACommandId);
            settings.SetVPP(VPPCommandId);
            paymentModule.SetNetworkSettings(settings);
            Modularity.AddOnReadyCallback(onReady);
        }

        private void onReady()
        {
			logger.Debug("Network Prefab Setup onReady()");
            _service = Modularity.GetService<IPaymentService>();
        }

        public void SetPing(string pingJson)
        {
            _service.SetUserPing(pingJson);
            _service.Init();
        }
    }
}
