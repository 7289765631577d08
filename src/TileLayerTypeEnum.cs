/// <summary>
/// Identify the different layers a tile can exist on.
/// </summary>
public enum TileLayerTypeEnum
{
    /// <summary>
    /// The layer a tile property sits on.
    /// </summary>
    None,
    Reveal_Layer,
    Destruction_Layer,
}
