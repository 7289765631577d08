/*
 * Frames commands as big-endian, length-prefixed messages over an ISocketConnection and runs a
 * background worker thread that receives, parses and sends. Update must be called regularly from
 * the main thread. It reports connection errors, starts the worker and fresh buffers when the
 * connection first shows as connected, and disposes and reports a loss when it drops. The worker
 * receives into _receiveState, cuts complete frames out with ProcessRawData and queues them for
 * GetNextQueuedMessage. It also writes one queued command at a time through _sendState. Send and
 * GetNextQueuedMessage cross threads only through the two queue locks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.elroria.core.net.constants;
using System.Threading;
using Core.Logging;
using UnityEngine;

namespace Core.Net
{
    public class LEBAProtocol : IDisposable, IConnectionProtocol
    {
        #region event handler
        public event OnConnectedHandler OnConnectedHandler;
        public event OnConnectionFailedHandler OnConnectionFailedHandler;
        public event OnConnectionLostHandler OnConnectionLostHandler;
        public event OnUnsentMessagesHandler OnUnsentMessagesHandler;
        #endregion

        #region public constants

        /// <summary>
        /// A frame is [length:4][command ID:4][payload:N], where length = 4 + N, so the whole frame
        /// takes length + 4 bytes.
        /// </summary>
        public const int MSG_LENGTH_BYTES_COUNT = 4;
        public const int CMD_ID_BYTES_COUNT = 4;

        #endregion

        #region private

        // logger instance
        private readonly ICoreLogger logger = Core.Logging.CoreLoggerFactory.GetLogger<LEBAProtocol>();

        // helpers
        private int _messageLength;
        /// <summary>
        /// GetFrameSize sets _messageLength as a side effect, and ProcessRawData reads it right
        /// after on the same thread, so the two calls must stay paired.
        /// </summary>
        private int _frameSize;

        // sendqueue
        private Queue<BinaryServerCommand> _sendQueue = new Queue<BinaryServerCommand>();
        /// <summary>
        /// Does the actual socket I/O; this class only prepares and consumes the StateObjects it
        /// passes in.
        /// </summary>
        private ISocketConnection _connection;

        // received message queue
        private Queue _receiveQueue;
        /// <summary>
        /// Both locks are static, so every LEBAProtocol instance contends on the same two locks.
        /// </summary>
        private static readonly object _receiveQueueLock = new object();
        private static readonly object _sendQueueLock = new object();

        // streams
        private StateObject _sendState;
        /// <summary>
        /// Created on each successful connect; ProcessRawData treats Buffer[0..TotalBytesCount) as
        /// not yet parsed input.
        /// </summary>
        private StateObject _receiveState;

        // connection monitor thread
        private Thread _workerThread;
        /// <summary>
        /// Checked once per worker iteration, after the send step, so stopping waits for at most
        /// one sleep plus one receive and send.
        /// </summary>
        private bool _threadShouldStop;

        // adjust thread update speed of the LEBAProtocol
        private int _threadSleepTime = 16;
        /// <summary>
        /// Used by Update to detect the change between connected and disconnected; each bool
        /// assignment creates a new ThreadLockedBoolean.
        /// </summary>
        private ThreadLockedBoolean _hadConnectionOnLastUpdate = false;
        #endregion

        /**
        * LEBAProtocol constructor.
        */
        public LEBAProtocol(ISocketConnection connection)
        {
            _connection = connection;
            _receiveQueue = new Queue();
        }

        /// <summary>
        /// Joins the worker before dropping the buffers and reports any unsent commands. The
        /// handler gets the same queue object that is cleared right afterwards, so subscribers must
        /// copy what they need during the call.
        /// </summary>
        public void Dispose()
        {
            _hadConnectionOnLastUpdate = false;
            if (_workerThread != null)
            {
                StopWorker();
            }

            logger.Warn("nullifying states");
            _sendState = null;
            _receiveState = null;
            if (_sendQueue.Count > 0)
            {
                logger.Debug("There are still messages in the queue!");
                OnUnsentMessagesInvocator(_sendQueue);
                _sendQueue.Clear();
            }
        }

        /**
        * Connect to host/port via socket.
        */
        public void Connect(string host, int port)
        {
            // With no reachability the failure is raised at once with NO_INTERNET and the socket
            // is never touched; a successful connect is detected later by Update, not here.
            if (UnityEngine.Application.internetReachability == NetworkReachability.NotReachable)
            {
                OnConnectionFailedInvocator(new ConnectionError(SocketConnectionErrors.NO_INTERNET,
                    "Internet not reachable!"));
            }
            else
            {
                _connection.Connect(host, port);
            }
        }

        /**
        * Disconnect socket.
        */
        public void Disconnect()
        {
            // Dispose resets _hadConnectionOnLastUpdate, so the next Update sees no
            // connected-to-disconnected change and raises no connection-lost event for an explicit
            // disconnect.
            _connection.Disconnect();
            Dispose();
        }

        /**
        * Enqueue a serverCommand for sending.
        */
        public void Send(BinaryServerCommand cmd)
        {
            // Only enqueues; the worker thread serializes and writes it later, one command at a
            // time in FIFO order.
            lock (_sendQueueLock)
            {
                _sendQueue.Enqueue(cmd);
            }
        }

        /**
        * Connection is established.
        */
        void OnConnectSuccess()
        {
            // Runs from Update on the first frame IsConnected is true, so buffers and worker are
            // recreated for every new connection.
            logger.Info("LEBAProtocol connected!");
            logger.Warn("connecting - create new  states");
            _sendState = new StateObject(ConnectionSettings.DefaultBufferSize);
            _receiveState = new StateObject(ConnectionSettings.DefaultBufferSize);
            // start a thread to check incoming messages periodically
            _workerThread = new Thread(WorkerThreadFunction);
            _workerThread.Start();
            _threadShouldStop = false;

            OnConnectedInvocator();
        }

        #region Networking internals and utils

        /**
         * Update function, which is called periodically by a thread.
         * Must only be called when a connection is established.
         */
        private void WorkerThreadFunction()
        {
            // Each iteration sleeps about _threadSleepTime ms, then receives and parses, loads the
            // next command if nothing is pending, sends, checks for stop and polls the connection.
            while (true)
            {
                Thread.Sleep(_threadSleepTime);
                _connection.Receive(_receiveState);
                // Parsing runs only when the last receive delivered bytes; leftover partial frames
                // wait for the next chunk.
                if (_receiveState.LastBytesCount > 0)
                {
                    try
                    {
                        ProcessRawData(_receiveState);
                    }
                    catch (LEBAProtocolException e)
                    {
                        logger.Warn("LEBAProtocol received invalid data: " + e.Message);
                        // A malformed frame is handed to the connection as a lost connection, and
                        // the loop ends, so the worker thread exits.
                        _connection.HandleLostConnection();
                        break;
                    }
                }

                // Send all messages in the sendqueue.
                lock (_sendQueueLock)
                {
                    // A new command is dequeued only when _sendState.TotalBytesCount is 0, so at
                    // most one serialized command is loaded at a time.
                    if (_sendState.TotalBytesCount == 0 && _sendQueue.Count > 0)
                    {
                        BinaryServerCommand cmd = _sendQueue.Dequeue();
                        byte[] data = Serialize(cmd);
                        if (data == null)
                        {
                            logger.Debug("LEBAProtocol had no data to send, skipping message!");
                            break;
                        }
                        _sendState.Buffer = data;
                        _sendState.TotalBytesCount = data.Length;
                        _sendState.Offset = 0;
                    }
                }

                // Send is called on every iteration while TotalBytesCount is above zero, so a
                // command can be written over several iterations.
                if (_sendState.TotalBytesCount > 0)
                {
                    _connection.Send(_sendState);
                }

                if (_threadShouldStop)
                {
                    logger.Debug("LEBAProtocol worker thread stopping gracefully...");
                    break;
                }

                _connection.PollConnection();
            }
        }

        /**
         * Stop the worker thread.
         */
        private void StopWorker()
        {
            logger.Debug("LEBAProtocol stopping worker thread!");
            // Blocks the calling thread, which is the main thread when called from Update or
            // Dispose, until the worker finishes its current iteration.
            _threadShouldStop = true;
            _workerThread.Join();
            _workerThread = null;
        }
        #endregion

        /**
         * Main update method of LEBAProtocol.
         * Must be called by a monobehaviour.
         */
        public void Update()
        {
            // The error is cloned and cleared before stopping the worker, so each recorded error
            // is reported only once.
            if (_connection.ConnectionError != null)
            {
                ConnectionError clone = _connection.ConnectionError.clone();
                _connection.ConnectionError = null;
                if (_workerThread != null)
                {
                    StopWorker();
                }
                OnConnectionFailedInvocator(clone);
                _hadConnectionOnLastUpdate = false;
                return;
            }

            // A reachability loss while connected is handed to the connection's loss handling
            // before the IsConnected check below runs.
            if (_hadConnectionOnLastUpdate && Application.internetReachability == NetworkReachability.NotReachable)
            {
                logger.Warn("Update:: had connection on last update --> but now no internet reachability");
                _connection.HandleLostConnection();
            }

            // The first Update that sees IsConnected true starts the worker. The first Update that
            // sees it false after being connected disposes and raises OnConnectionLostHandler
            // once.
            if (_connection.IsConnected)
            {
                if (!_hadConnectionOnLastUpdate)
                {
                    OnConnectSuccess();
                }
                _hadConnectionOnLastUpdate = true;
            }
            else if (_hadConnectionOnLastUpdate)
            {
                logger.Debug("LEBAProtocol connection lost!");
                Dispose();
                OnConnectionLostInvocator();
            }

        }

        /// <summary>
        /// Returns null when empty; SocketService drains the queue by calling this until it gets
        /// null.
        /// </summary>
        public BinaryServerCommand GetNextQueuedMessage()
        {
            lock (_receiveQueueLock)
            {
                if (_receiveQueue.Count == 0)
                {
                    return null;
                }
                return (BinaryServerCommand) _receiveQueue.Dequeue();
            }
        }

        private void QueueMessage(BinaryServerCommand msg)
        {
            lock (_receiveQueueLock)
            {
                _receiveQueue.Enqueue(msg);
            }
        }

        /**
          * Serialize into: [(MESSAGE_LENGTH_BYTES_COUNT_4) (CMD_ID_BYTES_COUNT_4) (PAYLOAD_N_BYTES_COUNT)] (big endian)
         */
        public byte[] Serialize(BinaryServerCommand cmd)
        {
            // Example: CommandID 5 with a 3-byte payload gives 11 bytes: 00 00 00 07 (length 4 +
            // 3), 00 00 00 05, then the payload. A null payload gives 8 bytes with length 4.
            int payloadLength = cmd.Payload != null ? cmd.Payload.Length : 0;
            byte[] serializedMsg = new byte[MSG_LENGTH_BYTES_COUNT + CMD_ID_BYTES_COUNT + payloadLength];
            int messageLength = payloadLength + CMD_ID_BYTES_COUNT;

            byte[] messageLengthBytes = BitConverter.GetBytes(messageLength);
            byte[] messageCommandBytes = BitConverter.GetBytes(cmd.CommandID);

            // BitConverter uses the machine's byte order; reversing on little-endian hosts puts
            // both integers on the wire big-endian.
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(messageLengthBytes);
                Array.Reverse(messageCommandBytes);
            }

            messageLengthBytes.CopyTo(serializedMsg, 0);
            messageCommandBytes.CopyTo(serializedMsg, MSG_LENGTH_BYTES_COUNT);
            if (cmd.Payload != null)
            {
                cmd.Payload.CopyTo(serializedMsg, MSG_LENGTH_BYTES_COUNT + CMD_ID_BYTES_COUNT);
            }
            return serializedMsg;
        }

        /**
         * Deserialize [4..N] (big endian) into int with 4 bytes (command id) and byte[] (payload)
         */
        public BinaryServerCommand deserialize(byte[] data)
        {
            // Expects a frame without its 4-byte length prefix, that is ID plus payload.
            // ProcessRawData only passes at least 4 bytes, because it rejects frames shorter than
            // 8.
            byte[] commandBytes = new byte[CMD_ID_BYTES_COUNT];

            // index 0 to 3, take 4 bytes
            Array.Copy(data, 0, commandBytes, 0, CMD_ID_BYTES_COUNT);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(commandBytes);
            }
            int commandID = BitConverter.ToInt32(commandBytes, 0);

            //array length of byte[N]
            int payloadLength = data.Length - CMD_ID_BYTES_COUNT;

            // values of payload
            byte[] payload = new byte[payloadLength];

            // index 4 until the end
            Array.Copy(data, CMD_ID_BYTES_COUNT, payload, 0, payloadLength);

            return new BinaryServerCommand(commandID, payload);
        }

        /**
         *  process  stream state.Buffher and shift consumed bytes out
         */
        public StateObject ProcessRawData(StateObject state)
        {
            // Cuts out every complete frame at the start of the buffer. Example: 13 bytes whose
            // length field is 7 give frameSize 11. Bytes 4 to 10 become one message, the buffer
            // shifts by 11, and 2 bytes remain. The next GetFrameSize returns -1, the loop ends
            // and Offset becomes 2.
            int frames = 0;
            while (state.TotalBytesCount > 0)
            {
                _frameSize = GetFrameSize(state.Buffer, state.TotalBytesCount);
                if (_frameSize == -1)
                {
                    logger.Debug(
                        "we received data but not enought to be parsed by LEBA, wait next iteration");
                    break;
                }
                // A frame under 8 bytes means the length field is below 4, leaving no room for a
                // command ID; negative lengths land here too, and the exception ends the worker
                // loop.
                if (_frameSize < MSG_LENGTH_BYTES_COUNT + CMD_ID_BYTES_COUNT)
                {
                    logger.Debug(
                        "we received data that is not in LEBA format [4+4+n] because frame length is only " +
                        _frameSize);

                    throw new LEBAProtocolException("Invalid Message: not following LEBA Protocol requirements");
                }

                if (state.TotalBytesCount >= _frameSize)
                {
                    frames++;
                    //payload #4 bytes (message length) read as int --> message.length  + payload #N (payload data)
                    byte[] cmdData = new byte[_messageLength];

                    // copy from index 4 till index 4 + _messageLength
                    Array.Copy(state.Buffer, MSG_LENGTH_BYTES_COUNT, cmdData, 0, _messageLength);

                    // shift stream to continue parsing beginning from the next message
                    state.Buffer = Utils.ShiftN(state.Buffer, _frameSize);
                    // Keeps TotalBytesCount equal to the count of valid bytes after the shift, so
                    // the loop tests the next frame from index 0.
                    state.TotalBytesCount -= _frameSize;
                    QueueMessage(deserialize(cmdData));
                }
                else
                {
                    logger.Debug("frameSize : " + _frameSize +
                              " but we received only " + state.TotalBytesCount + " bytes, wait next iteration");
                    break;
                }
            }

            // Leaves Offset at the end of the bytes still waiting to be parsed.
            state.Offset = state.TotalBytesCount;
            return state;
        }

        /**
         * calculates the frame size of the payload.
         */
        private int GetFrameSize(byte[] buffer, int totalBytesCount)
        {
            // Returns -1 until the 4-byte prefix has arrived; otherwise it also stores the decoded
            // length in _messageLength.
            if (totalBytesCount < MSG_LENGTH_BYTES_COUNT) // we need 4 bytes info minimum
            {
                return -1;
            }

            byte[] lengthValue = new byte[MSG_LENGTH_BYTES_COUNT];
            Array.Copy(buffer, 0, lengthValue, 0, MSG_LENGTH_BYTES_COUNT);

            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(lengthValue);
            }

            _messageLength = BitConverter.ToInt32(lengthValue, 0);
            logger.Debug("Bytes received  " + totalBytesCount + " - Length of message is " + _messageLength);


            // Adds the prefix itself: a length field of 7 means an 11-byte frame.
            return _messageLength + MSG_LENGTH_BYTES_COUNT;
        }

        public bool IsConnected
        {
            get { return _connection.IsConnected; }
        }
        
        public bool IsConnecting
        {
            get { return _connection.IsConnecting; }
        }

        /// <summary>
        /// Copying the delegate into a local before the null check keeps an unsubscribe on another
        /// thread from emptying it between check and call.
        /// </summary>
        protected virtual void OnConnectedInvocator()
        {
            OnConnectedHandler handler = OnConnectedHandler;
            if (handler != null)
                handler();
        }

        protected virtual void OnConnectionFailedInvocator(ConnectionError error)
        {
            OnConnectionFailedHandler handler = OnConnectionFailedHandler;
            if (handler != null)
                handler(error);
        }

        protected virtual void OnConnectionLostInvocator()
        {
            OnConnectionLostHandler handler = OnConnectionLostHandler;
            if (handler != null)
                handler();
        }

        private void OnUnsentMessagesInvocator(Queue<BinaryServerCommand> unsentQueue)
        {
            OnUnsentMessagesHandler handler = OnUnsentMessagesHandler;
            if (handler != null)
                handler(unsentQueue);
        }
    }
}
