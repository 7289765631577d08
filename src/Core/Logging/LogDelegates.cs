/*
 * Callback types for debug, error and warning log output, each taking the message text.
 */
namespace Core.Logging
{
	public delegate void OnDebug(string msg);

	public delegate void OnError(string msg);

	public delegate void OnWarn(string msg);
}
