/// <summary>
/// Old PieceRemoveContextEnum. New enum has been introduced for the new piece composition. Will be refactored until it disappears.
/// </summary>
public enum PieceRemoveContextType
{
    /// <summary>
    /// Explicit values keep the numbers stable, and they do not match PieceRemoveContextEnum.
    /// </summary>
    Match = 0,
    Merge = 1,
    Combo = 2,
    RemoveColumnEffect = 3,
    RemoveRowEffect = 4,
    BombEffect = 5,
    TargetEffect = 6,
    ColorRemovalEffect = 7,
    ColorRemovalEffectOrigin = 8,
    DefaultComboEffect = 9,
    LinePieceAndLinePieceComboEffect = 10,
    BombHorizontalLinePieceComboEffect = 11,
    BombBombComboEffect = 12,
}
