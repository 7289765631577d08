namespace Facebook.Unity
{
    /// <summary>
    /// The result of refreshing an access token.
    /// </summary>
    public interface IAccessTokenRefreshResult : IResult
    {
        /// <summary>
        /// Gets the refreshed access token.
        /// </summary>
        AccessToken AccessToken { get; }
    }
}
