/// <summary>
/// Used to identify why a tile should be selected in a highlighted fashion.
/// </summary>
public enum TileSelectionContextEnum
{
    /// <summary>
    /// Why a tile is highlighted.
    /// </summary>
    CreaturePatternHighlight,

    CreatureTargetHighlight,

    RevealTileHint
}
