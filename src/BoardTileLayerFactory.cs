/// <summary>
/// Creates tile layer objects and links each one back onto its tile, so tile and layer reference
/// each other. Produce sets a stack index and accepts a null tile, while ProduceRevealed stores a
/// balancing layer instead.
/// </summary>
public class BoardTileLayerFactory : IBoardTileLayerFactory
{
	public BoardTileLayerFactory()
	{
	}

	public BoardTileLayerVO Produce(BoardTileVO tileVo, BalancingTilePropertiesVO balancingTilePropertiesVo, int stackIndex = 0)
	{
		BoardTileLayerVO layerVo = new BoardTileLayerVO();
		layerVo.TileVo = tileVo;
		layerVo.BalancingTilePropertiesVo = balancingTilePropertiesVo;
		layerVo.SetStackIndex(stackIndex);

		if (tileVo != null)
		{
			tileVo.TileLayer = layerVo;
		}

		return layerVo;
	}

	public BoardTileLayerVO ProduceRevealed(BoardTileVO tileVo, BalancingTilePropertiesVO balancingTilePropertiesVo, BalancingTileLayerVO balancingLayer)
	{
		BoardTileLayerVO layerVo = new BoardTileLayerVO();
		layerVo.TileVo = tileVo;
		layerVo.BalancingTilePropertiesVo = balancingTilePropertiesVo;
		layerVo.BalancingLayerVo = balancingLayer;

		// Unlike Produce, there is no null check here, so a tile must be given.
		tileVo.TileLayer = layerVo;
		return layerVo;
	}
}
