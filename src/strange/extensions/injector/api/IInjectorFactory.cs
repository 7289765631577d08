/*
 * Produces an object for a binding, with or without an argument array.
 */
using strange.framework.api;

namespace strange.extensions.injector.api
{
	public interface IInjectorFactory
	{
		object Get (IInjectionBinding binding);

		object Get (IInjectionBinding binding, object[] args);
	}
}
