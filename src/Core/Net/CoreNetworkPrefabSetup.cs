/*
 * Scene component that installs the network module on Awake. Once Modularity reports ready, it
 * fetches the socket service. Connect and Disconnect then forward to that service, using the host
 * and port set in the inspector.
 */
using Core.Logging;
using System;
using UnityEngine;


namespace Core.Net
{
    public class CoreNetworkPrefabSetup: MonoBehaviour
    {
        [SerializeField] private int  port;
        [SerializeField] private string host;

        private ISocketService _service;
        private ICoreLogger logger = CoreLoggerFactory.GetLogger<CoreNetworkPrefabSetup>();

        public int Port
        {
            get { return port; }
        }

        public string Host
        {
            get { return host; }
        }

        private void Awake()
        {

            logger.Debug("Network Prefab Setup Awake()");
            Modularity.InstallModule<CoreNetworkModule>();
            Modularity.AddOnReadyCallback(onReady);
        }

          private void onReady()
        {
            logger.Debug("Network Prefab Setup onReady()");

            // Connect and Disconnect depend on this having run, since _service is only assigned
            // here.
            _service = Modularity.GetService<ISocketService>();
            
        }


        public void Connect()
        {
            // Throws only when host is null and port is 0 at the same time; if either one is set,
            // the call goes through.
            if (host == null && port == 0)
            {
                throw new Exception("Default host and port were not defined!");
            }
            _service.Connect(Host, Port);
        }

        public void Disconnect()
        {
            _service.Disconnect();
        }
    }
}
