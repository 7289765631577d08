/// <summary>
/// Used to identify the different kinds of tiles pieces can be placed on.
/// </summary>
public enum TileTypeEnum
{
	/// <summary>
	/// Negative values are sentinels, so Hole starts at 0.
	/// </summary>
	Unknown = -2,

	None = -1,

	Hole,

	Regular,

	SpawnEdgeDefault,

	SpawnEdgeGeneric
}
