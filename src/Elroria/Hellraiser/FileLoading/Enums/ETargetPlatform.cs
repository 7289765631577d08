namespace ElroRia.Hellraiser.FileLoading.Enums
{
    /// <summary>
    /// The target platform for processing.
    /// </summary>
    public enum ETargetPlatform
    {
        /// <summary>
        /// Standalone target platform.
        /// </summary>
        Standalone,

        /// <summary>
        /// Android target platform.
        /// </summary>
        Android,

        /// <summary>
        /// IOS target platform.
        /// </summary>
        IOS
    }
}
