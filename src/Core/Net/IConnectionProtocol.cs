/*
 * Message-level connection contract built around BinaryServerCommand. It connects to a host and
 * port and sends commands. It raises events on connect, on failure, on loss and for unsent
 * messages. It converts commands to bytes and back.
 */
using System;

namespace Core.Net
{
	/// <summary>
	/// Because it extends IDisposable, the owner must call Dispose when done with the connection.
	/// </summary>
	public interface IConnectionProtocol : IDisposable
	{
		event OnConnectedHandler OnConnectedHandler;

		event OnConnectionFailedHandler OnConnectionFailedHandler;

		event OnUnsentMessagesHandler OnUnsentMessagesHandler;

		event OnConnectionLostHandler OnConnectionLostHandler;

		void Connect(string host, int port);

		void Disconnect();

		void Send(BinaryServerCommand cmd);

		void Update();

		BinaryServerCommand GetNextQueuedMessage();

		byte[] Serialize(BinaryServerCommand message);

		BinaryServerCommand deserialize(byte[] data);

		/// <summary>
		/// Takes a StateObject and returns one, so callers should continue with the returned state.
		/// </summary>
		StateObject ProcessRawData(StateObject state);

		bool IsConnected { get; }

		bool IsConnecting { get; }
	}
}
