/// <summary>
/// A tile of the board, with its properties and the layer lying on it.
/// </summary>
public class BoardTileVO
{
	public int Column { get; set; }
	public int Row { get; set; }
	public TileTypeEnum TileType { get; set; }
	public BalancingTileVO BalancingTileVo { get; set; }
	public bool Locked { get; set; }
	public bool IsJamSource { get; set; }
	public BalancingTilePropertiesVO BalancingTilePropertiesVo { get; set; }
	public BoardTileLayerVO TileLayer { get; set; }
	public TileProcessingStateVO ProcessingState { get; } = new TileProcessingStateVO();

	/// <summary>
	/// No layer lies on the tile to hide it.
	/// </summary>
	public bool IsRevealed
	{
		get { return TileLayer == null; }
	}
}
