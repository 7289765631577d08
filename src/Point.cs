/// <summary>
/// A board position or offset: X is the column, Y the row.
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
}
