using System;
using System.Linq;

/// <summary>
/// Determines how the pieces are filled to the board when new board is spawned or old ones are collapsed
/// </summary>
public enum PieceFillCategoryTypeEnum
{
    /// <summary>
    /// Used to get piece id.
    /// returns one piece from PieceFillGroup
    /// </summary>
    Random = 2,

    /// <summary>
    /// Used to get piece id.
    /// Returns one piece from PieceFillGroup based on characteristic targets
    /// </summary>
    Fixed = 1,
};
