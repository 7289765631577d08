/*
 * Dispatches an event by its type, with or without a data payload.
 */
namespace strange.extensions.dispatcher.api
{
	public interface IDispatcher
	{
		void Dispatch (object eventType);

		void Dispatch (object eventType, object data);
	}
}
