namespace Facebook.Unity
{
    /// <summary>
    /// What platform the sdk is supporting/running on.
    /// </summary>
    public enum FacebookUnityPlatform
    {
        /// <summary>
        /// The platform is not defined.
        /// </summary>
        Unknown,

        /// <summary>
        /// The android.
        /// </summary>
        Android,

        /// <summary>
        /// The i os.
        /// </summary>
        IOS,

        /// <summary>
        /// The web gl.
        /// </summary>
        WebGL,

        /// <summary>
        /// The web player.
        /// </summary>
        WebPlayer,
    }
}
