/// <summary>
/// Declares building a tile layer from balancing properties, at stack index 0 by default, or a
/// revealed layer from a given balancing layer.
/// </summary>
public interface IBoardTileLayerFactory
{
	BoardTileLayerVO Produce(BoardTileVO tileVo, BalancingTilePropertiesVO balancingTilePropertiesVo, int stackIndex = 0);
	BoardTileLayerVO ProduceRevealed(BoardTileVO tileVo, BalancingTilePropertiesVO balancingTilePropertiesVo, BalancingTileLayerVO balancingLayer);
}
