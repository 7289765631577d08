/// <summary>
/// Used to identify the different paint types that are applied to tiles on board area.
/// </summary>
public enum TilePaintTypeEnum
{
    /// <summary>
    /// The paint overlay on a tile.
    /// </summary>
    None,
    CreatureAbility,
    Reveal,
    Jam
}
