/// <summary>
/// The size of the board in play; positions are indexed row by row.
/// </summary>
public class BoardMetrics
{
	public BoardMetrics(int width, int height)
	{
		Width = width;
		Height = height;
	}

	public int Width { get; private set; }
	public int Height { get; private set; }

	public int FromPositionToIndex(int column, int row)
	{
		return row * Width + column;
	}
}
