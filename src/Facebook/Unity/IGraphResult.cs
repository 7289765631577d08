using System.Collections.Generic;

namespace Facebook.Unity
{
    /// <summary>
    /// Extends the base result with a list form and an optional picture texture.
    /// </summary>
    public interface IGraphResult : IResult
    {
        /// <summary>
        /// Gets a list of results.
        /// </summary>
        IList<object> ResultList { get; }

        /// <summary>
        /// Gets the Picture if requested.
        /// </summary>
        UnityEngine.Texture2D Texture { get; }
    }
}
