/// <summary>
/// A kind of layer lying on tiles.
/// </summary>
public class BalancingTileLayerVO
{
	public int Id { get; set; }
	public bool AffectsTileColor { get; set; }
	public TileColorEnum TileColor { get; set; }
}
