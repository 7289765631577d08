/// <summary>
/// Used to differentiate between the different situations in which pieces might crinkle up.
/// </summary>
public enum PieceTwinkleContextEnum
{
    /// <summary>
    /// Context for the short piece wiggle effect.
    /// </summary>
    PieceMatchHint,

    TargetingPieceTarget,

    CreaturePatternHighlight,

    CreatureTargetHighlight,

	PreExplosion
}
