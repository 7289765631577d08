/*
 * Scans the given namespaces of a settable assembly for annotated classes.
 */
using System.Reflection;

namespace strange.extensions.implicitBind.api
{
	public interface IImplicitBinder
	{
		void ScanForAnnotatedClasses (params string[] usingNamespaces);

		Assembly Assembly {
			get;
			set;
		}
	}
}
