/*
 * Socket service contract that connects to a host and port and sends BinaryServerCommand messages.
 * It raises events on connect, failure and loss, for unsent messages, and for each received
 * message.
 */
using System;

namespace Core.Net
{
	public interface ISocketService : IDisposable
	{
		event OnConnectedHandler OnConnectedHandler;

		event OnConnectionFailedHandler OnConnectionFailedHandler;

		event OnConnectionLostHandler OnConnectionLostHandler;

		event OnUnsentMessagesHandler OnUnsentMessagesHandler;

		event OnMessageReceivedHandler OnMessageReceivedHandler;

		void Connect(string host, int port);

		void Disconnect();

		void Send(BinaryServerCommand cmd);

		bool IsConnected { get; }

		/// <summary>
		/// Getter only: the service hands out an Action&lt;float&gt; for callers to invoke.
		/// </summary>
		Action<float> OnFrameUpdate { get; }
	}
}
