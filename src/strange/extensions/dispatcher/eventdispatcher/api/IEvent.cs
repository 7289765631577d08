/*
 * Event that carries a type key, a target dispatcher and a data payload.
 */
namespace strange.extensions.dispatcher.eventdispatcher.api
{
	public interface IEvent
	{
		object type {
			get;
			set;
		}

		IEventDispatcher target {
			get;
			set;
		}

		object data {
			get;
			set;
		}
	}
}
