/*
 * Proxy contract that sends commands and takes received ones through OnMessageReceived. Map
 * registers a byte-array handler for an integer command id, and GetMapping looks that handler up.
 */
using System;

namespace Core.Net
{
	public interface ISocketServiceProxy
	{
		event OnConnectedHandler OnConnectedHandler;

		event OnConnectionFailedHandler OnConnectionFailedHandler;

		event OnConnectionLostHandler OnConnectionLostHandler;

		void Send(BinaryServerCommand cmd);

		void OnMessageReceived(BinaryServerCommand cmd);

		bool IsConnected { get; }

		void Map(int command, Action<byte[]> action);

		Action<byte[]> GetMapping(int command);
	}
}
