/*
 * Internal result type that adds a CallbackId string to the base result.
 */
namespace Facebook.Unity
{
    internal interface IInternalResult : IResult
    {
        string CallbackId { get; }
    }
}
