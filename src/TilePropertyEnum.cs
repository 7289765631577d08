/// <summary>
/// Used to identify the different properties a tile may have.
/// </summary>
public enum TilePropertyEnum
{
    /// <summary>
    /// Properties a tile may hold.
    /// </summary>
    None,

	LockBlocker,

	Layers,

	Flag,

}
