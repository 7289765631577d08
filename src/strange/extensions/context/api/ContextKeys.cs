/*
 * Keys for looking up a context, its view and its dispatchers.
 */
namespace strange.extensions.context.api
{
	public enum ContextKeys
	{
		CONTEXT,
		CONTEXT_VIEW,
		CONTEXT_DISPATCHER,
		CROSS_CONTEXT_DISPATCHER
	}
}
