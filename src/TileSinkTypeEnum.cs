/// <summary>
/// Used to identify the kind of sink to which a Tile has been assigned
/// </summary>
public enum TileSinkTypeEnum
{
    /// <summary>
    /// The kind of sink a tile is assigned to.
    /// </summary>
    None,
    BringTo,
    GuideToTunnel,
    GuideToHomeGeneric,
    GuideToHome1,
    GuideToHome2,
    GuideToHome3
}
