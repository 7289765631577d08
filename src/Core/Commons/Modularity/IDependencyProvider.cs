namespace Core.Commons.Modularity
{
    /// <summary>
    /// Interface for providing mapped services, commands, ... etc.
    /// </summary>
    public interface IDependencyProvider
    {
        /// <summary>
        /// Retrieve implementation of the given type (or null).
        /// </summary>
        T Get<T>();

        /// <summary>
        /// Retrieve implementation of the given type
        /// and the given name (or null).
        /// </summary>
        T Get<T>(object mappingName);
    }
}
