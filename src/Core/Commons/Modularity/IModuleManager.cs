/*
 * Declares install, uninstall and initialize operations for ICoreModule types, each in an unnamed
 * form and a form keyed by an extra name object, plus a parameterless InitializeAll.
 */
namespace Core.Commons.Modularity
{
    /// <summary>
    /// Interface for installing and uninstalling modules.
    /// </summary>
    public interface IModuleManager
    {
        T Install<T>() where T : ICoreModule;
        T Install<T>(object moduleName) where T : ICoreModule;

        void Uninstall<T>() where T : ICoreModule;
        void Uninstall<T>(object moduleName) where T : ICoreModule;

        void InitializeModule<T>() where T : ICoreModule;
        void InitializeModule<T>(object moduleName) where T : ICoreModule;
        
        void InitializeAll();
    }
}
