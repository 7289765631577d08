/// <summary>
/// Pre-level booster kinds with explicit ids; None is -1, so the default value 0 matches no member.
/// </summary>
public enum PreBoosterTypeEnum
{
    None = -1,
    ColorRemove = 400040,
    Moves = 400041,
    PowerPieces = 400042
}
