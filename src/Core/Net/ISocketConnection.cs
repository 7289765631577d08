/*
 * Socket-level contract that sends and receives StateObject buffers. It polls the connection,
 * reports whether it is connected or connecting, and holds a settable ConnectionError.
 */
using System;

namespace Core.Net
{
	public interface ISocketConnection : IDisposable
	{
		void Connect(string host, int port);

		void Disconnect();

		void Send(StateObject sendState);

		void Receive(StateObject receiveState);

		void PollConnection();

		bool IsConnected { get; }

		bool IsConnecting { get; }

		ConnectionError ConnectionError { get; set; }

		void HandleLostConnection();
	}
}
