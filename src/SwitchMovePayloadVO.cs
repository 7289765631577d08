/// <summary>
/// What a switch move was: its direction, where the switched piece ended, the two piece ids and whether it
/// followed the hint.
/// </summary>
public class SwitchMovePayloadVO
{
	public BoardDirectionEnum SwitchDirection { get; set; }
	public int FinalColumn { get; set; }
	public int FinalRow { get; set; }
	public int PieceId { get; set; }
	public int RelatedPieceId { get; set; }
	public bool IsCorrespondsToHint { get; set; }
}
