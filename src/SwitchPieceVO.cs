/// <summary>
/// Two neighbouring pieces to switch: the one the player dragged and the one it goes to.
/// </summary>
public class SwitchPieceVO
{
	public BoardPieceVO SwitchedPiece { get; set; }
	public BoardPieceVO RelatedPiece { get; set; }
}
