namespace Core.Commons.Modularity
{
    /// <summary>
    /// Interface for unmapping services, commands, ... etc. to the core context.
    /// </summary>
    public interface IDependencyUnmapper
    {
        /// <summary>
        /// Unbinding the given type.
        /// </summary>
        void Unmap<T>();

        /// <summary>
        /// Unbinding the given type and name.
        /// </summary>
        void Unmap<T>(object mappingName);
    }
}
