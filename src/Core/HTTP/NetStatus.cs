/*
 * HTTP result codes: OK is zero, and ERROR and ENC_ERROR both mark failures.
 */
namespace Core.HTTP
{
	public enum NetStatus
	{
		OK = 0,
		ERROR = 1,
		ENC_ERROR = 2
	}
}
