using Core.Logging;
using Core.Net;
using UnityEngine;

namespace Core.PushNotifications
{
    /// <summary>
    /// Builds the native bridge and the notification service and maps the service; the network controller sends the
    /// device's status to the server. The device registers once the game is connected, so that the status reaches it.
    /// </summary>
    public class CoreNotificationsModule : MonoBehaviour, ICoreModule
    {
        private static readonly string NATIVE_BRIDGE_NAME = "CoreNotificationsNativeBridge";

        public static readonly ModuleVersion Version = new ModuleVersion { Major = 1, Minor = 0, Bugfix = 0, Compatibility = ModuleCompatibility.ARIEL };

        private readonly ICoreLogger _logger = CoreLoggerFactory.GetLogger<CoreNotificationsModule>();

        private NotificationService _service;

        private ISocketService _socketService;

        public CoreModules Name { get { return CoreModules.Core_PushNotifications; } }

        /// <summary>
        /// The bridge's object is a child of this module's, so it is kept as the module is, and the native side sends
        /// its answers to it by name.
        /// </summary>
        public void Initialize()
        {
            _logger.Debug("Initializing Module " + Name + " " + Version);
            GameObject bridgeObject = new GameObject(NATIVE_BRIDGE_NAME);
            bridgeObject.transform.SetParent(this.gameObject.transform);
            _service = new NotificationService(bridgeObject.AddComponent<NativeBridge>());

            Modularity.MapService<INotificationService>(_service);
        }

        public void ResolveModuleDependencies()
        {
            _socketService = Modularity.GetService<ISocketService>();
            new NetworkController(_socketService, _service);
            _socketService.OnConnectedHandler += OnConnected;
        }

        private void OnConnected()
        {
            _socketService.OnConnectedHandler -= OnConnected;
            _service.Enable();
        }
    }
}
