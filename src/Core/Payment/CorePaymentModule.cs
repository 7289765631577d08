/*
 * Sets up in-app payments as a Unity component. It builds a payment service around a Google Play
 * shop, registers it with Modularity, and links it to the socket service through a
 * NetworkController. Awake reads the settings, and Initialize creates and maps the service.
 * SetNetworkSettings must then be called before ResolveModuleDependencies, which needs both the
 * service and the settings. Start adds a child GameObject carrying the Google Play listener.
 */
using System;
using Core.Logging;
using Core.Net;
using UnityEngine;

namespace Core.Payment
{
    public class CorePaymentModule : MonoBehaviour, ICoreModule
    {
        private static readonly string             GOOGLE_PLAY_LISTENER_NAME = "CorePaymentsGooglePlay";
        public static readonly  ModuleVersion      Version                  = new ModuleVersion { Major = 2, Minor = 0, Bugfix = 1, Compatibility = ModuleCompatibility.ARIEL};
        private                 CorePaymentSettings _paymentSettings;
        private                 PaymentService      _service;

        public CoreModules Name { get { return CoreModules.Core_Payments; } }

        private NetworkSettings _networkSettings;

        private readonly ICoreLogger _logger = CoreLoggerFactory.GetLogger<CorePaymentModule>();

        void Awake()
        {
            // Initialize reads IABKey from these settings, so it relies on Awake having run first.
            this._paymentSettings = CorePaymentSettings.Instance;
        }

        public void Initialize()
        {
            var shop = new PaymentShopGooglePlay( this._paymentSettings.IABKey );
            this._service = new PaymentService( shop );

            // The same instance is mapped under both interfaces, so public callers and
            // NetworkController share one service.
            Modularity.MapService<IPaymentService>( this._service );
            Modularity.MapService<IPaymentServiceInternal>( this._service );
        }

        public void ResolveModuleDependencies()
        {
            if( this._networkSettings == null )
            {
                this._logger.Fatal( "No network settings were provided" );
                throw new CorePaymentModuleException( "No network settings were provided" );
            }

            this._logger.Debug( "Creating network controller" );
            var networkService    = Modularity.GetService<ISocketService>();
            // The controller is not stored; it stays reachable through the service events it
            // subscribes to in its constructor.
            var networkController = new NetworkController( networkService, this._service );

            networkController.Setup( this._networkSettings );
        }

        public void SetNetworkSettings( NetworkSettings networkSettings )
        {
            this._networkSettings = networkSettings;
        }

        public void Start()
        {
            GameObject shopGameObject = new GameObject( GOOGLE_PLAY_LISTENER_NAME );
            shopGameObject.AddComponent<CorePaymentsGooglePlayListener>();
            shopGameObject.transform.SetParent( this.gameObject.transform );
        }
    }
}
