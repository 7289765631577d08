namespace Facebook.Unity
{
    /// <summary>
    /// The result of a login.
    /// </summary>
    public interface ILoginResult : IResult
    {
        /// <summary>
        /// Gets the access token associated with the login result.
        /// </summary>
        AccessToken AccessToken { get; }
    }
}
