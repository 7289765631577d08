/*
 * Manages one TCP client connection in stages. Connect resolves the host on a background thread,
 * and a one-second timer polls for the result. That timer's callback then starts an asynchronous
 * connect, guarded by a timeout timer. Failures are not thrown to the caller; they are stored in
 * ConnectionError for the owner to read. Once connected, the owner drives Receive, Send and
 * PollConnection, which return early while the socket is not connected. Dispose closes the socket
 * with an immediate reset.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Timers;

using Timer = System.Timers.Timer;

using Core.Logging;
using com.elroria.core.net.constants;


namespace Core.Net
{
    public class BinarySocket : IDisposable, ISocketConnection
    {

        public ConnectionError ConnectionError { get; set; }
            
        /// <summary>
        /// Static, so one lock is shared by every BinarySocket instance. It guards closing the
        /// socket, sending and polling.
        /// </summary>
        private static readonly object socket_lock = new object();
        private IPEndPoint _remoteEndPoint;
		private Socket _socket;
		private Timer _connectTimer;

		private int _port;
		private string _host;
		private IPHostEntry _ipHostInfo;
        private bool _getHostEntryDone;
        private Timer _getHostEntryTimer;

        private ElapsedEventHandler _connectTimerElapsedHandler;
        private ElapsedEventHandler _getHostEntryTimerElapsedHandler;

        private ICoreLogger logger = CoreLoggerFactory.GetLogger<BinarySocket>();
		/// <summary>
		/// Set while a connect attempt is in flight, so repeat Connect calls return at once. It is
		/// cleared when resolution or endpoint setup fails, when the connect callback runs, and on
		/// timeout.
		/// </summary>
		private ThreadLockedBoolean _isConnecting = false;

        #region DisposeConnectTimer
        /// <summary>
        /// Unhooks the handler before disposing, and nulls both fields so the next connect attempt
        /// builds a fresh timer.
        /// </summary>
        void DisposeConnectTimer()
		{
			if (_connectTimer != null)
			{
				_connectTimer.Elapsed -= _connectTimerElapsedHandler;
                _connectTimer.Dispose();
				_connectTimer = null;
                _connectTimerElapsedHandler = null;
			}
		}

		public void Dispose()
		{
			DisposeConnectTimer();
			lock (socket_lock)
			{
				if (_socket != null)
				{
					// will send reset package because of linger option
					_socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, new LingerOption(true, 0));
					_socket.Close();
					_socket = null;
				}

				_remoteEndPoint = null;
			}
		}
		#endregion

        #region Connect
        /// <summary>
        /// Only one attempt runs at a time; a call made while one is in flight is dropped, not
        /// queued.
        /// </summary>
        public void Connect(string host, int port)
        {
			if (_isConnecting) 
			{
				return;
			}
			_isConnecting = true;

			_port = port;
			_host = host;
            // optimization
			if (_ipHostInfo != null && _ipHostInfo.HostName == _host) 
			{ 
				// A cached lookup whose HostName equals the requested host is reused. This skips
				// DNS and the polling timer, and the connect then starts on the calling thread.
				GetHostEntryCallback();
                return;
			}

            // Clearing both before starting the thread means the timer only sees a result once the
            // new lookup finishes.
            _getHostEntryDone = false;
            _ipHostInfo = null;

            // A timer left from an earlier unfinished lookup is kept and picks up this lookup's
            // result.
            if (_getHostEntryTimer == null) 
			{ 
                _getHostEntryTimerElapsedHandler = new ElapsedEventHandler (getHostEntryCheck);
                _getHostEntryTimer = new Timer (1000);
                _getHostEntryTimer.Elapsed += _getHostEntryTimerElapsedHandler;
				_getHostEntryTimer.Start ();
			}

			// Dns.GetHostEntry blocks, so it runs on its own thread. It publishes through
			// _ipHostInfo and _getHostEntryDone, which the timer thread reads.
			var getHostEntryThread = new Thread (() => 
			{
				logger.Debug ("will get host entry for " + _host);
                try
                {
					_ipHostInfo = Dns.GetHostEntry (_host); 
				}
				catch (Exception e)
				{
					_isConnecting = false;
					ConnectionError = new ConnectionError(SocketConnectionErrors.INVALID_ENDPOINT, e.Message);
				}
				logger.Debug (">>>>> GET_HOST_ENTRY " + _ipHostInfo);
				// Done is set only when a host entry came back. After a lookup failure it stays
				// false, and the error is left in ConnectionError.
				_getHostEntryDone = !(_ipHostInfo == null);
			});		
			getHostEntryThread.Start ();
		}

        /// <summary>
        /// Runs on a thread-pool thread about once a second. Once the lookup is done, it tears the
        /// timer down first so later ticks cannot start a second connect.
        /// </summary>
        private void getHostEntryCheck (object sender, ElapsedEventArgs e)
        {
            logger.Debug (">>>>> CHECK GET_HOST_ENTRY");
			if (_getHostEntryDone)
			{
				// first remove timer
				if (_getHostEntryTimer != null)
				{
					logger.Debug (">>>>> CHECK GET_HOST_ENTRY REMOVE TIMER");
					_getHostEntryTimer.Elapsed -= _getHostEntryTimerElapsedHandler;
					_getHostEntryTimer.Dispose ();
					_getHostEntryTimer = null;
					_getHostEntryTimerElapsedHandler = null;
				}

				GetHostEntryCallback ();    
			}
        }


		private void GetHostEntryCallback()
		{
			try 
			{
				logger.Debug ("will get ipaddres for hostinfo ");
				// An empty address list makes this index throw, which is reported as
				// INVALID_ENDPOINT like any other failure here.
				IPAddress ipAddress = _ipHostInfo.AddressList[0];
				_remoteEndPoint = new IPEndPoint (ipAddress, _port);
			} 
			catch (Exception e)
			{
				_isConnecting = false;
				ConnectionError = new ConnectionError(SocketConnectionErrors.INVALID_ENDPOINT, e.Message);
				return;
			}

			// Create a TCP/IP socket.
			_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			// These 1000 ms timeouts apply to the synchronous Receive and Send calls. They do not
			// bound BeginConnect, which is limited by the connect timer instead.
			_socket.ReceiveTimeout = 1000;
			_socket.SendTimeout = 1000;

			try
			{
				logger.Debug("Socket connecting to " + _host + " with IP: " +  _remoteEndPoint.Address + " on PortInput: " + _port);
				if (_connectTimer == null)
				{
					_connectTimerElapsedHandler = new ElapsedEventHandler(OnConnectionTimedOut);
                    // The interval is in milliseconds. If no connect callback arrives first,
                    // OnConnectionTimedOut fires and closes the socket.
                    _connectTimer = new Timer(ConnectionSettings.ConnectTimeout);
                    _connectTimer.Elapsed += _connectTimerElapsedHandler;
                    _connectTimer.Start();
                }
			    // Connect to the remote endpoint.

				_socket.BeginConnect(_remoteEndPoint,new AsyncCallback(ConnectCallback), _socket);
			}
			catch (SocketException e) 
			{
				// A synchronous failure from BeginConnect closes the socket and is reported as
				// SOCKET_ERROR.
				_isConnecting = false;
				Dispose ();
				ConnectionError = new ConnectionError(SocketConnectionErrors.SOCKET_ERROR, e.Message);
			}
		}
		#endregion

		#region Disconnect
		public void Disconnect()
		{
			if (IsConnected) 
			{
				logger.Debug ("Socket disconnected!");
				// Passing false means the socket is not kept for reuse. DisconnectCallback then
				// disposes it.
				_socket.BeginDisconnect(false, DisconnectCallback, _socket);
			}			
		}

		private void DisconnectCallback(IAsyncResult connectResult)
		{
			Dispose ();
		}
		#endregion

		#region Connect_Callback
		private void ConnectCallback(IAsyncResult connectResult)
		{
			// Clearing the flag and stopping the timer first keeps the timeout from firing after
			// the attempt has completed.
			_isConnecting = false;
            DisposeConnectTimer();

			// Complete the connection.
			try
			{
				// EndConnect throws when the connect failed, which lands in the catch below as
				// SOCKET_ERROR.
				_socket.EndConnect(connectResult);
				if(_socket.Connected)
				{
					logger.Info ("Socket connected to " + _socket.RemoteEndPoint);
				}
				else {
					ConnectionError = new ConnectionError(SocketConnectionErrors.SOCKET_ERROR, "got a connected callback but socket is not connected");
				}
			}
			catch (Exception e) 
			{		
                ConnectionError = new ConnectionError(SocketConnectionErrors.SOCKET_ERROR, e.Message);				
			}        
		}
		#endregion

		#region OnTimeout
		private void OnConnectionTimedOut(object sender, ElapsedEventArgs e)
        {
			// The Dispose below also stops this same timer, so a timeout is reported once per
			// attempt.
			_isConnecting = false;
			logger.Warn ("Connection attempt timed out");
			logger.Warn ("closing socket");
			Dispose ();
			ConnectionError = new ConnectionError(SocketConnectionErrors.TIME_OUT, "Connection attempt timed out");
        }
        #endregion

		#region Handle_Lost_Connection
        /// <summary>
        /// PollConnection calls this while holding socket_lock. Dispose takes the same lock again,
        /// which Monitor allows on the same thread.
        /// </summary>
        public void HandleLostConnection()
        {
            if (! IsConnected) 
			{
				logger.Warn ("HandleLostConnection:: socket was already closed by previous polling ");
			}
			else 
			{
				logger.Warn ("HandleLostConnection:: Socket connection lost!");
				_socket.SetSocketOption (SocketOptionLevel.Socket, SocketOptionName.Linger, new LingerOption (true, 0));
				Dispose ();
			}
        }
        #endregion

		#region Receive
		/// <summary>
		/// Appends whatever is available right now at receiveState.Offset and adds the count to
		/// TotalBytesCount. It never waits for data, and it leaves Offset for the caller to
		/// advance.
		/// </summary>
		public void Receive(StateObject receiveState)
		{
			if (! IsConnected)
			{
				return;
			}

			// Available is read once, so the Receive count matches the one used to size the buffer.
			int available = _socket.Available;
			if (available > 0) 
			{   
				ResizeBufferSize(receiveState, available);

				SocketError errorCode;
				receiveState.LastBytesCount = _socket.Receive (receiveState.Buffer, receiveState.Offset, available, 0, out errorCode);

				logger.Debug ("Socket received: " + receiveState.LastBytesCount + " bytes | current buffer size " + receiveState.Buffer.Length + "\n");

                if (errorCode != SocketError.Success) //0
                {
					logger.Error("Socket receive failed: " + errorCode);
					// On failure the count is not added, so TotalBytesCount keeps only successful
					// reads.
					return;
				}
				receiveState.TotalBytesCount += receiveState.LastBytesCount;          
			}    
		}

		/// <summary>
		/// Grows the buffer only as far as needed, copying the old bytes to its start. For example,
		/// a 1024-byte buffer with Offset 900 and 200 bytes available becomes 1100 bytes.
		/// </summary>
		private void ResizeBufferSize(StateObject receiveState, int availableBytes)
		{
			if (receiveState.Buffer.Length < availableBytes + receiveState.Offset)
			{
				int newBufferSize = availableBytes + receiveState.Offset;
				logger.Info ("Buffer overflow, increasing buffer from " + receiveState.Buffer.Length + " to " + newBufferSize);
				byte[] newBuffer = new byte[newBufferSize];
				receiveState.Buffer.CopyTo (newBuffer, 0);
				receiveState.Buffer = newBuffer;
			}
		}
		#endregion

		#region Send
        /// <summary>
        /// Sends TotalBytesCount bytes starting at Offset in one call and keeps any remainder in
        /// sendState for the next call.
        /// </summary>
        public void Send (StateObject sendState) 
		{
			if (! IsConnected)
			{
				return;
			}

			SocketError errorCode;

            lock (socket_lock) 
			{
				sendState.LastBytesCount = _socket.Send(sendState.Buffer, sendState.Offset, sendState.TotalBytesCount, 0, out errorCode);
			}
			logger.Debug ("Socket sent: " + sendState.LastBytesCount + " of " + sendState.TotalBytesCount + " bytes\n");

			// Example: with 100 bytes pending and 60 sent, Offset moves forward by 60 and 40 are
			// left for the next Send. A complete send leaves Offset where it was and
			// TotalBytesCount at 0.
			if (sendState.TotalBytesCount > sendState.LastBytesCount)
			{
				sendState.Offset += sendState.LastBytesCount;
			}
			sendState.TotalBytesCount -= sendState.LastBytesCount;

			if (errorCode != SocketError.Success) //0
			{
				logger.Error("Socket send failed: " + errorCode);
			}									
		}
		#endregion

        #region PollConnection
        public void PollConnection()
        {
			if (! IsConnected)
			{
				return;
			}

            lock (socket_lock) {
                // Poll in read mode returns true when data is ready or the peer has closed. With
                // zero bytes available, only the closed case remains. PollTimeOut is in
                // microseconds, as Poll expects.
                bool lost = _socket.Poll(ConnectionSettings.PollTimeOut, SelectMode.SelectRead) && _socket.Available == 0;
                if (lost) 
                {
                    logger.Warn ("PollConnection:: connection lost ");
                    HandleLostConnection ();
                }
            }
		}
        #endregion

  		#region isConnected, isConnecting
		public bool IsConnected
		{ 
			// Socket.Connected reflects the last completed operation, so a dropped peer shows here
			// only after a failing I/O call or PollConnection.
			get { return _socket != null ? _socket.Connected : false; } 
		}

			
		public bool IsConnecting
		{ 
			get { return _isConnecting; } 
			private set { _isConnecting = value; }
		}
        #endregion
    }
}
