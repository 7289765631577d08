namespace Facebook.Unity
{
    /// <summary>
    /// Called once the SDK has finished initializing.
    /// </summary>
    public delegate void InitDelegate();

    /// <summary>
    /// isUnityShown tells whether the Unity view is visible again.
    /// </summary>
    public delegate void HideUnityDelegate(bool isUnityShown);

    /// <summary>
    /// The delegate used on facebook callbacks.
    /// </summary>
    /// <param name='result'>
    /// The initial result passed back to the callback.
    /// </param>
    /// <typeparam name="T">
    /// The 1st type parameter.
    /// </typeparam>
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    /// <summary>
    /// The http methods to make calls to graph api with.
    /// </summary>
    public enum HttpMethod
    {
        /// <summary>
        /// A Get call.
        /// </summary>
        GET,

        /// <summary>
        /// A Post call.
        /// </summary>
        POST,

        /// <summary>
        /// A Delete call.
        /// </summary>
        DELETE
    }
}
