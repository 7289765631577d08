/// <summary>
/// The piece an operation moves, removes or adds, and the tile it goes to. Operations with no payload class of
/// their own carry this one.
/// </summary>
public class PieceOperationPayload : IOperationPayload
{
	public string PieceName { get; set; }
	public BoardPieceVO Piece { get; set; }
	public int Column { get; set; }
	public int Row { get; set; }
	public bool Flag { get; set; }

	public override string ToString()
	{
		return "Piece " + PieceName + " at " + Column + ", " + Row;
	}
}
