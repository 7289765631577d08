/*
 * Error kinds for a context that lacks its view or its mediation binder.
 */
namespace strange.extensions.context.api
{
	public enum ContextExceptionType
	{
		NO_CONTEXT_VIEW,
		NO_MEDIATION_BINDER
	}
}
