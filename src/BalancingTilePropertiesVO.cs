/// <summary>
/// The properties a level gives a tile: locked, jam source, the flag and attached locker of its piece, the layer
/// on it. PieceAttachedLockerId is -1 without a locker, RevealTile null without a layer.
/// </summary>
public class BalancingTilePropertiesVO
{
	public int Column { get; set; }
	public int Row { get; set; }
	public bool Locked { get; set; }
	public bool IsJamSource { get; set; }
	public PieceFlagEnum Flag { get; set; }
	public int PieceAttachedLockerId { get; set; }
	public BalancingTileLayerVO RevealTile { get; set; }
}
