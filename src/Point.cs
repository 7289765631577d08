/// <summary>
/// A whole-number position or size: X and Y.
/// </summary>
public struct Point
{
	public int X;
	public int Y;

	public Point(int x, int y)
	{
		X = x;
		Y = y;
	}

	public override string ToString()
	{
		return "(" + X + ", " + Y + ")";
	}
}
