/*
 * Builds balancing tiles from tile type values for a board of a given width and height.
 */
using System.Collections.Generic;

public interface IBalancingTilesFactory {
		List<BalancingTileVO> ProduceTiles(List<int> tileTypeValueList, int boardWidth, int boardHeight);
	}
