namespace Facebook.Unity
{
    /// <summary>
    /// The open graph action types.
    /// </summary>
    public enum OGActionType
    {
        /// <summary>
        /// Open graph actions used with app requests.
        /// </summary>
        SEND,

        ASKFOR,

        TURN
    }
}
