/// <summary>
/// A rectangle of board positions. Left and Top are inclusive; Right and Bottom are exclusive.
/// </summary>
public class BoardAreaVO
{
	public int Left { get; set; }
	public int Top { get; set; }
	public int Right { get; set; }
	public int Bottom { get; set; }

	public bool Contains(int column, int row)
	{
		return column >= Left && column < Right && row >= Top && row < Bottom;
	}
}
