/// <summary>
/// Used to identify what type a stored score-sum belongs to.
/// </summary>
public enum ScoreTypeEnum
{
    /// <summary>
    /// Decides which score sum a piece adds to.
    /// </summary>
    None,

    RegularPiece,

    BlockerPiece,

    ObjectivePiece
}
