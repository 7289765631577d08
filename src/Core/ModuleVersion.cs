namespace Core
{
    /// <summary>
    /// A Core module's version; modules of one Compatibility work together.
    /// </summary>
    public class ModuleVersion
    {
        public int Major { get; set; }
        public int Minor { get; set; }
        public int Bugfix { get; set; }
        public ModuleCompatibility Compatibility { get; set; }

        public override string ToString()
        {
            return Major + "." + Minor + "." + Bugfix + " (" + Compatibility + ")";
        }
    }
}
