/*
 * A view that also holds a settable reference to a context.
 */
using strange.extensions.mediation.api;

namespace strange.extensions.context.api
{
	public interface IContextView : IView
	{
		IContext context {
			get;
			set;
		}
	}
}
