/// <summary>
/// Used to identify different types and subtypes of pieces.
/// </summary>
public enum PieceGroupEnum
{
    /// <summary>
    /// Value -1 means no group, so RegularPiece is 0.
    /// </summary>
    None = -1,

    RegularPiece,

    HorizontalLinePiece,

    VerticalLinePiece,

    /// <summary>
    /// Covers line pieces whose direction is not specified.
    /// </summary>
    LinePiece,

    BombPiece,

    BombPieceFinal,

    BombPieceLargeFinal,

    ColorRemovePiece,

    ColorChangePiece,

    TargetPiece,

    BlockerPiece,

    BringToMiniMonster,

    GuideMiniMonster,

    InactivePiece,

    TargetPieceFlying,

    CrossLineCombo
};
