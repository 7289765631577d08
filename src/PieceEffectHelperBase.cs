/// <summary>
/// An effect of a piece (PieceVO), or of two switched pieces (a combo: PieceVO and PieceVO2).
/// </summary>
public abstract class PieceEffectHelperBase : EffectHelperBase
{
	public BoardPieceVO PieceVO { get; set; }
	public BoardPieceVO PieceVO2 { get; set; }
	public bool SwitchedPieceIsPiece1 { get; set; }
	public BalancingDefinitionsComboVO BalancingComboVO { get; set; }
	public PieceEffectPayloadVO PieceEffectPayload { get; set; }

	/// <summary>
	/// The piece the player dragged, of a combo.
	/// </summary>
	protected BoardPieceVO GetSwitchedPiece()
	{
		return SwitchedPieceIsPiece1 ? PieceVO : PieceVO2;
	}

	protected BoardPieceVO GetRelatedInSwitchPiece()
	{
		return SwitchedPieceIsPiece1 ? PieceVO2 : PieceVO;
	}
}
