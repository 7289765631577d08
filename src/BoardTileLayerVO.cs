/// <summary>
/// A layer lying on a tile, to be revealed.
/// </summary>
public class BoardTileLayerVO
{
	public BoardTileVO TileVo { get; set; }
	public BalancingTilePropertiesVO BalancingTilePropertiesVo { get; set; }
	public BalancingTileLayerVO BalancingLayerVo { get; set; }
	public int StackIndex { get; private set; }

	public void SetStackIndex(int stackIndex)
	{
		StackIndex = stackIndex;
	}
}
