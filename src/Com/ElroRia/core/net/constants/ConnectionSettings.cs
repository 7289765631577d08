/*
 * Static, reassignable defaults for connection timeouts and buffer size.
 */
namespace com.elroria.core.net.constants
{
	public class ConnectionSettings
	{
		public static int ConnectTimeout = 10 * 1000;
		public static int PollTimeOut = 5 * 1000;
		public static int DefaultBufferSize = 1024;
	}
}
