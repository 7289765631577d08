/*
 * Compatibility enum with a single value, ARIEL, equal to zero.
 */
namespace Core
{
	public enum ModuleCompatibility
	{
		ARIEL = 0
	}
}
