/*
 * Core module contract: a CoreModules name, plus separate Initialize and dependency-resolution
 * steps.
 */
namespace Core
{
	public interface ICoreModule
	{
		CoreModules Name { get; }

		void Initialize();

		void ResolveModuleDependencies();
	}
}
