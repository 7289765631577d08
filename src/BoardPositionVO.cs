/// <summary>
/// A position on the board.
/// </summary>
public class BoardPositionVO
{
	public int Column { get; set; }
	public int Row { get; set; }
}
