/*
 * Share result type that adds a PostId string to the base result.
 */
namespace Facebook.Unity
{
    public interface IShareResult : IResult
    {
        string PostId { get; }
    }
}
