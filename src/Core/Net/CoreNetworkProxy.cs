/*
 * Forwards connection events from an ISocketService to its own subscribers and dispatches received
 * commands to byte-array handlers registered by command ID. The constructor subscribes to the
 * socket's three connection events, and each one is re-raised only if someone listens here.
 * OnMessageReceived looks up the handler for the command's ID in _map and calls it with the
 * payload. Send and IsConnected pass straight through to the socket.
 */
using System;
using Core.Logging;
using System.Collections.Generic;

namespace Core.Net
{
    public class CoreNetworkProxy : ISocketServiceProxy
    {
        #region event handler

        public event OnConnectedHandler OnConnectedHandler;
        public event OnConnectionFailedHandler OnConnectionFailedHandler;
        public event OnConnectionLostHandler OnConnectionLostHandler;

        #endregion

        private readonly ICoreLogger logger = CoreLoggerFactory.GetLogger<SocketService>();
        private ISocketService _network;
        /// <summary>
        /// One handler per command ID; a later Map call for the same ID replaces the earlier
        /// handler after logging a warning.
        /// </summary>
        private readonly Dictionary<int, Action<byte[]>> _map = new Dictionary<int, Action<byte[]>>();

        public CoreNetworkProxy(ISocketService socket)
        {
            _network = socket;
            _network.OnConnectedHandler += OnConnectSuccess;
            _network.OnConnectionFailedHandler += OnConnectFail;
            _network.OnConnectionLostHandler += OnConnectionLost;
        }

        #region ISocketServiceProxy

        public void OnConnectSuccess()
        {
            if (OnConnectedHandler != null)
            {
                OnConnectedHandler();
            }
        }

        public void OnConnectFail(ConnectionError error)
        {
            if (OnConnectionFailedHandler != null)
            {
                OnConnectionFailedHandler(error);
            }
        }

        public void OnConnectionLost()
        {
            if (OnConnectionLostHandler != null)
            {
                OnConnectionLostHandler();
            }
        }

        /// <summary>
        /// SocketService routes commands with negative IDs here; an ID with no mapping is logged
        /// and dropped.
        /// </summary>
        public void OnMessageReceived(BinaryServerCommand cmd)
        {
            logger.Debug("Message received, ID: " + cmd.CommandID);
            Execute(cmd.CommandID, cmd.Payload);
        }

        public void Send(BinaryServerCommand cmd)
        {
            _network.Send(cmd);
        }

        public bool IsConnected
        {
            get { return _network.IsConnected; }
        }
        #endregion

        #region ServerCommandMap

        public void Map(int command, Action<byte[]> action)
        {
            if (_map.ContainsKey(command))
            {
                logger.Warn("ServerCommandMap cmd " + command + " is being overridden");
            }
            _map[command] = action;
        }

        /// <summary>
        /// Returns null for an unmapped ID, so callers must check the result before invoking it.
        /// </summary>
        public Action<byte[]> GetMapping(int command)
        {
            if (!_map.ContainsKey(command))
            {
                logger.Warn("ServerCommandMap cmd " + command + " is not mapped");
                return null;
            }

            return _map[command];
        }
        #endregion

        #region internal

        /// <summary>
        /// A missing mapping is logged and ignored rather than thrown, so one unknown server
        /// command does not stop the messages after it from being handled.
        /// </summary>
        private void Execute(int command, byte[] data)
        {
            if (!_map.ContainsKey(command))
            {
                logger.Warn("ServerCommandMap cmd " + command + " is not mapped");
                return;
            }
            _map[command](data);
        }
        #endregion
    }

}
