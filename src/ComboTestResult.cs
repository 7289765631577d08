/// <summary>
/// A combo found between two switched power pieces: the combo and its pieces, Piece1 of the combo's first group.
/// </summary>
public class ComboTestResult
{
	public bool ComboFound { get; set; }
	public BalancingDefinitionsComboVO BalancingComboVO { get; set; }
	public BoardPieceVO Piece1 { get; set; }
	public BoardPieceVO Piece2 { get; set; }
	public bool SwitchedPieceIsPiece1 { get; set; }
}
