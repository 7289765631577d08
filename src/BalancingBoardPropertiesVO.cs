using System.Collections.Generic;

/// <summary>
/// The tile properties of a level's board. Lookups return null for a tile without properties.
/// </summary>
public class BalancingBoardPropertiesVO
{
	public List<BalancingTilePropertiesVO> TilePropertiesList { get; set; }

	public BalancingTilePropertiesVO GetTilePropertiesAt(int column, int row)
	{
		return TilePropertiesList.Find(properties => properties.Column == column && properties.Row == row);
	}
}
