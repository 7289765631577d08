using System.Collections.Generic;

/// <summary>
/// Makes the tiles of a board from its tile types, listed row by row.
/// </summary>
public class BalancingTilesFactory : IBalancingTilesFactory
{
	public List<BalancingTileVO> ProduceTiles(List<int> tileTypeValueList, int boardWidth, int boardHeight)
	{
		var tiles = new List<BalancingTileVO>();
		for (int row = 0; row < boardHeight; row++)
		{
			for (int column = 0; column < boardWidth; column++)
			{
				tiles.Add(new BalancingTileVO { Column = column, Row = row, TileType = (TileTypeEnum) tileTypeValueList[row * boardWidth + column] });
			}
		}
		return tiles;
	}
}
