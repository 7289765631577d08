/*
 * Error kinds for null keys, type mismatches and failed invocations.
 */
namespace strange.extensions.dispatcher.eventdispatcher.api
{
	public enum EventDispatcherExceptionType
	{
		EVENT_KEY_NULL,
		EVENT_TYPE_MISMATCH,
		TARGET_INVOCATION
	}
}
