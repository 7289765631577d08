/*
 * Outcome of an HTTP send: OK, or a network or I/O failure.
 */
namespace Core.HTTP
{
	public enum SendStatus
	{
		OK = 0,
		NET_ERROR = 1,
		IO_ERROR = 2
	}
}
