/*
 * Whether a binding stays in a single context or crosses contexts.
 */
namespace strange.extensions.injector.api
{
	public enum InjectionBindingScope
	{
		SINGLE_CONTEXT,
		CROSS_CONTEXT
	}
}
