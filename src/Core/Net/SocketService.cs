/*
 * Wraps an IConnectionProtocol and re-raises its events to the game, subscribing to protocol
 * events in stages. The connect and fail handlers are added by Connect, and the lost and unsent
 * handlers are added after success; each set is removed once it fires. OnFrameUpdate exposes
 * OnUpdate, which must be called each frame. It delivers every queued message and then runs the
 * protocol's Update, where connection changes are detected and events raised. Commands with
 * non-negative IDs go to OnMessageReceivedHandler, and negative IDs go to the assigned
 * ISocketServiceProxy.
 */
using System;
using System.Collections.Generic;
using Core.Logging;
using UnityEngine;

namespace Core.Net
{
    public class SocketService : System.IDisposable, ISocketService
    {
        #region event handler
        public event OnConnectedHandler OnConnectedHandler;
        public event OnConnectionFailedHandler OnConnectionFailedHandler;
        public event OnConnectionLostHandler OnConnectionLostHandler;
        public event OnUnsentMessagesHandler OnUnsentMessagesHandler;
        public event OnMessageReceivedHandler OnMessageReceivedHandler;
        #endregion

        #region internal
        /// <summary>
        /// Assigned through the CoreNetworkProxy setter; while it is null, commands with negative
        /// IDs are dropped.
        /// </summary>
        private ISocketServiceProxy _coreNetworkProxy;

	    private readonly ICoreLogger logger = CoreLoggerFactory.GetLogger<SocketService>();

	    private IConnectionProtocol _protocol;

        #endregion

        public SocketService(IConnectionProtocol protocol)
	    {
		    this._protocol = protocol;
	    }

	    public ISocketServiceProxy CoreNetworkProxy
	    {
		    set { _coreNetworkProxy = value; }
	    }

        /// <summary>
        /// Nothing in this class calls OnUpdate itself, so until the caller hooks this into a
        /// per-frame loop no messages arrive and no connection events fire.
        /// </summary>
        public Action<float> OnFrameUpdate
	    {
		    get { return OnUpdate; }
	    }
        #region public methods

        /// <summary>
        /// Connect to host and port via socket.
        /// </summary>
        /// <param name="host"></param>
        /// <param name="port"></param>
	    public void Connect(string host, int port)
	    {
		    // Both guards keep the connect handlers from being subscribed twice, which would raise
		    // the connect events twice.
		    if (IsConnecting)
		    {
			    logger.Debug("Socket Service is already trying to connect");
			    return;
		    }

		    if (IsConnected)
		    {
			    logger.Debug("Socket Service is already connected");
			    return;
		    }

		    logger.Debug("Socket Service will now try connecting");
		    // These two handlers are removed again by OnConnectSuccess or OnConnectionFail,
		    // whichever fires first.
		    _protocol.OnConnectedHandler += OnConnectSuccess;
		    _protocol.OnConnectionFailedHandler += OnConnectionFail;
		    _protocol.Connect(host, port);
	    }

        /// <summary>
        /// Inform component to disconnect connection.
        /// </summary>
	    public void Disconnect()
	    {
		    // already disconnected?
		    if (!IsConnected)
		    {
			    logger.Debug("Socket Service is already disconnected");
			    return;
		    }

		    logger.Debug("Socket Service will now disconnect");
		    // The lost handler is detached first, so an explicit disconnect raises no lost event.
		    // The unsent handler stays attached through _protocol.Disconnect so the protocol's
		    // Dispose can still report queued commands, and it is removed afterwards.
		    _protocol.OnConnectionLostHandler -= OnConnectionLost;
		    _protocol.Disconnect();
		    _protocol.OnUnsentMessagesHandler -= OnUnsentMessages;
	    }

        /// <summary>
        /// Sends a message to the game server via socket connection.
        /// </summary>
        /// <param name="cmd">message</param>
	    public void Send(BinaryServerCommand cmd)
	    {
		    // A command sent while not connected is logged and dropped, not queued for later.
		    if (IsConnected)
		    {
			    _protocol.Send(cmd);
		    }
		    else
		    {
                logger.Debug("Cannot send message "+ cmd.Payload+" because Socket is not yet connected.");
		    }
	    }

        /// <summary>
        /// Dispose method
        /// </summary>
        public void Dispose()
	    {
		    logger.Debug("Disposing socket service!");
            _protocol.Dispose();
	    }

	    public bool IsConnected
	    {
		    get { return _protocol.IsConnected; }
	    }
	    
	    public bool IsConnecting
	    {
		    get { return _protocol.IsConnecting; }
	    }
	    #endregion

	    #region event invocators
        protected virtual void OnConnectionSuccessInvocator()
        {
            OnConnectedHandler handler = OnConnectedHandler;
            if (handler != null) handler();
        }

        protected virtual void OnMessageReceivedInvocator(BinaryServerCommand msg)
        {
            // Example: ID 12 goes to OnMessageReceivedHandler, while ID -3 goes to the proxy,
            // which runs whatever was registered with Map(-3, ...).
            if (msg.CommandID >= 0)
            {
                OnMessageReceivedHandler handler = OnMessageReceivedHandler;
                if (handler != null) handler(msg);
            }
            else
            {
                if (_coreNetworkProxy != null)
                {
                    _coreNetworkProxy.OnMessageReceived(msg);
                }
            }
        }

        protected virtual void OnConnectionLostInvocator()
        {
            OnConnectionLostHandler handler = OnConnectionLostHandler;
            if (handler != null) handler();
        }

        protected virtual void OnConnectionFailInvocator(ConnectionError error)
        {
            OnConnectionFailedHandler handler = OnConnectionFailedHandler;
            if (handler != null) handler(error);
        }

        private void OnUnsentMessagesInvocator(Queue<BinaryServerCommand> unsentQueue)
        {
            OnUnsentMessagesHandler handler = OnUnsentMessagesHandler;
            if (handler != null) handler(unsentQueue);
        }
        
	    #endregion

        #region connection callbacks

	    /// <summary>
	    /// Swaps subscriptions: connect and fail are no longer needed, and the lost and unsent
	    /// events apply only while connected.
	    /// </summary>
	    private void OnConnectSuccess()
		{
			logger.Debug("SocketService connected.");
			_protocol.OnConnectedHandler -= OnConnectSuccess;
			_protocol.OnConnectionFailedHandler -= OnConnectionFail;

			_protocol.OnConnectionLostHandler += OnConnectionLost;
			_protocol.OnUnsentMessagesHandler += OnUnsentMessages;
		    
		    OnConnectionSuccessInvocator();
	    }

	    private void OnConnectionFail(ConnectionError error)
	    {
		    logger.Debug("Connection failed: "+error.message+" ( "+error.code+" )");
		    _protocol.OnConnectedHandler -= OnConnectSuccess;
		    _protocol.OnConnectionFailedHandler -= OnConnectionFail;

            OnConnectionFailInvocator(error);

	    }


		/// <summary>
		/// Detaches before raising, so the next successful connect can attach these handlers again
		/// without duplicates.
		/// </summary>
		private void OnConnectionLost()
		{
			_protocol.OnConnectionLostHandler -= OnConnectionLost;
			_protocol.OnUnsentMessagesHandler -= OnUnsentMessages;

			logger.Debug("SocketService lost connection!");
            OnConnectionLostInvocator();
		}



	    private void OnUnsentMessages(Queue<BinaryServerCommand> unsentMessages)
	    {
            OnUnsentMessagesInvocator(unsentMessages);
        }

	    #endregion

        #region Update Loop

        private void OnUpdate(float deltaTime)
        {
            #region receive queued messages
            // Queued messages are delivered before _protocol.Update runs, so messages received
            // ahead of a drop reach handlers before this frame's lost or failed event.
            BinaryServerCommand msg = _protocol.GetNextQueuedMessage();
            while (msg != null)
            {
                OnMessageReceivedInvocator(msg);
                msg = _protocol.GetNextQueuedMessage();
            }

            #endregion

            _protocol.Update();
        }
            #endregion

    }
}
