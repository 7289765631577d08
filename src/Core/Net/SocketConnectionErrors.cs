/*
 * Socket connection error kinds: INVALID_ENDPOINT, socket error, time-out, and no internet.
 */
namespace Core.Net
{
	public enum SocketConnectionErrors
	{
		INVALID_ENDPOINT = 0,
		SOCKET_ERROR = 1,
		TIME_OUT = 2,
		NO_INTERNET = 3
	}
}
