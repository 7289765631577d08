/*
 * Keeps a collection of triggerables that can be added, removed and counted.
 */
namespace strange.extensions.dispatcher.api
{
	public interface ITriggerProvider
	{
		void AddTriggerable (ITriggerable target);

		void RemoveTriggerable (ITriggerable target);

		int Triggerables {
			get;
		}
	}
}
