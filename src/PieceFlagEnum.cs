/// <summary>
/// Identify the flags the pieces can have.
/// </summary>
public enum PieceFlagEnum
{
    /// <summary>
    /// Flags a piece may carry.
    /// </summary>
    None,
    Minimon,
    Mole,
}
