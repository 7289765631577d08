/*
 * Binding kinds: default, singleton or value.
 */
namespace strange.extensions.injector.api
{
	public enum InjectionBindingType
	{
		DEFAULT,
		SINGLETON,
		VALUE
	}
}
