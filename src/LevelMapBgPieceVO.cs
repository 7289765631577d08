/// <summary>
/// One background slice of the level map: the image it shows, stacked from the bottom of the map up.
/// </summary>
public class LevelMapBgPieceVO
{
	public int Index { get; set; }
	public string AssetName { get; set; }
	public int Width { get; set; }
	public int Height { get; set; }
}
