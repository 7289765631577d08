namespace Core.HTTP
{
	/// <summary>
	/// A response of the admin server or the web server (OnResponseReceived). The HTTP client is not part of this
	/// project, so nothing reads it.
	/// </summary>
	public class ResponseArgs
	{
	}
}
