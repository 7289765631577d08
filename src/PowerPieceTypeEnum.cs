/// <summary>
/// Used to identify the different powerups.
/// </summary>
public enum PowerPieceTypeEnum
{
    /// <summary>
    /// None marks a piece without a power.
    /// </summary>
    None,

    Targeting,

	HorizontalLine,

	VerticalLine,

	Bomb,

    ColorRemoval,

    ColorChange,

    DoublePiece
}
