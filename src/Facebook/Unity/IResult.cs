using System.Collections.Generic;

namespace Facebook.Unity
{
    /// <summary>
    /// The result of a request.
    /// </summary>
    public interface IResult
    {
        /// <summary>
        /// Gets the error.
        /// </summary>
        string Error { get; }

        /// <summary>
        /// Gets the result as a dictionary.
        /// </summary>
        IDictionary<string, object> ResultDictionary { get; }

        /// <summary>
        /// Gets the raw result.
        /// </summary>
        string RawResult { get; }

        /// <summary>
        /// Flag if dialog was cancelled by user
        /// </summary>
        bool Cancelled { get; }
    }
}
