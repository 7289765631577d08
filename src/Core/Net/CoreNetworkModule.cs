/*
 * Unity component that builds the network stack when Initialize runs. The stack is a BinarySocket
 * wrapped by LEBAProtocol, wrapped by SocketService, plus a proxy that holds the service and is
 * also assigned back onto it. Both the service and the proxy are registered with Modularity. Each
 * frame, Update forwards the frame time to the service, and on quit the service is disposed.
 */
using System;
using UnityEngine;


using Core.Logging;


namespace Core.Net
{
    public class CoreNetworkModule : MonoBehaviour, Core.ICoreModule
    {

        public readonly static ModuleVersion Version = new ModuleVersion{
           Major = 1,
           Minor = 5,
           Bugfix = 0,
           Compatibility = ModuleCompatibility.ARIEL
        };

        private ISocketService _service;
		private ICoreLogger logger = CoreLoggerFactory.GetLogger<CoreNetworkModule>();

		public CoreModules Name {
            get { return CoreModules.Core_Network; }
        } 

		public void Initialize()
		{
			logger.Debug ("Initializing Module " + Name + " " + Version);
			// Initialization stops with an exception when the compatibility tags of this module
			// and CommonsModule differ.
			if (CommonsModule.Version.Compatibility != CoreNetworkModule.Version.Compatibility)
			{	
				throw new Exception("Version of NetworkModule and CommonsModule are not compatible");
			}

            ISocketConnection connection = new BinarySocket();
            IConnectionProtocol protocol = new LEBAProtocol(connection);
            SocketService socketService = new SocketService(protocol);

            CoreNetworkProxy networkProxy = new CoreNetworkProxy(socketService);
			socketService.CoreNetworkProxy = networkProxy;
            _service = socketService;

            Modularity.MapService<ISocketService>(_service);
			Modularity.MapService<ISocketServiceProxy>(networkProxy);
		}

        public void ResolveModuleDependencies()
        {
        }

        void Update()
        {
            // _service stays null until Initialize runs, so frames before that do nothing.
            if (_service != null)
            {
                _service.OnFrameUpdate(Time.deltaTime);
            }
        }

        void OnApplicationQuit() {
            if (_service != null) {
                logger.Debug ("OnApplicationQuit:: disconnect network service");
                _service.Dispose();
            }
        }
    }
}
