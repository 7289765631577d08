/// <summary>
/// A tile of a gravity line.
/// </summary>
public class BoardGravityNodeVO
{
	public BoardGravityNodeVO(int x, int y)
	{
		X = x;
		Y = y;
	}

	public int X { get; private set; }
	public int Y { get; private set; }
}
