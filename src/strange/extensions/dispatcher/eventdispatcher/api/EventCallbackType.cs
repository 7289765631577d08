/*
 * Classifies a callback by how many arguments it takes, or marks it as not found.
 */
namespace strange.extensions.dispatcher.eventdispatcher.api
{
	public enum EventCallbackType
	{
		NO_ARGUMENTS,
		ONE_ARGUMENT,
		NOT_FOUND
	}
}
