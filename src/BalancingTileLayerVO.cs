/// <summary>
/// A kind of layer lying on tiles.
/// </summary>
public class BalancingTileLayerVO
{
	public int Id { get; set; }
}
