/// <summary>
/// What a group destruction of one effect has done so far: the pieces it destroyed.
/// </summary>
public class PieceGroupDestructionParamsVO
{
	public int DestroyedPiecesAmount { get; set; }
}
