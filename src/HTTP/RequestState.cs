/*
 * Stages of an HTTP request: waiting, reading and done.
 */
namespace HTTP
{
	public enum RequestState
	{
		Waiting,
		Reading,
		Done
	}
}
