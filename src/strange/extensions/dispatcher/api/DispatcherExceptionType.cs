/*
 * Error kinds for a missing factory or a bad callback handler.
 */
namespace strange.extensions.dispatcher.api
{
	public enum DispatcherExceptionType
	{
		NULL_FACTORY,
		ILLEGAL_CALLBACK_HANDLER
	}
}
