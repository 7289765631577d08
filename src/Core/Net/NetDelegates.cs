/*
 * Callback types for socket events: connect, failure with a ConnectionError, loss, one received
 * command, and the queue of commands still unsent.
 */
using System.Collections.Generic;

namespace Core.Net
{
	public delegate void OnConnectedHandler();

	public delegate void OnConnectionFailedHandler(ConnectionError error);

	public delegate void OnConnectionLostHandler();

	public delegate void OnMessageReceivedHandler(BinaryServerCommand msg);

	public delegate void OnUnsentMessagesHandler(Queue<BinaryServerCommand> unsentMessages);
}
