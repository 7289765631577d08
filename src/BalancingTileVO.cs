/// <summary>
/// One tile of a level's board data.
/// </summary>
public class BalancingTileVO
{
	public int Column { get; set; }
	public int Row { get; set; }
	public TileTypeEnum TileType { get; set; }
}
