namespace Facebook.Unity
{
    /// <summary>
    /// The result of creating a group.
    /// </summary>
    public interface IGroupCreateResult : IResult
    {
        /// <summary>
        /// Group Id
        /// </summary>
        string GroupId { get; }
    }
}
