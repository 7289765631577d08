namespace Core
{
    /// <summary>
    /// The shared base of the Core modules: each module checks that it was built for this Compatibility.
    /// </summary>
    public static class CommonsModule
    {
        public static readonly ModuleVersion Version = new ModuleVersion
        {
            Major = 1,
            Minor = 0,
            Bugfix = 0,
            Compatibility = ModuleCompatibility.ARIEL
        };
    }
}
