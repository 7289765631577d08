namespace Core.Commons.Modularity
{
    /// <summary>
    /// Interface for mapping services, commands, ... etc. to the core context.
    /// </summary>
    public interface IDependencyMapper
    {
        /// <summary>
        /// Binding the specified instance as the given type.
        /// </summary>
        void Map<T>(object instance);

        /// <summary>
        /// Binding the given instance with the given type
        /// and additionally with the given name as the given type.
        /// </summary>
        /// <param name="instance"> The instance to bind </param>
        /// <param name="mappingName"> The given name </param>
        void Map<T>(object instance, object mappingName);
    }
}
