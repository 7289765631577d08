/// <summary>
/// Why a piece is removed or activated, by which piece, and how late in its step.
/// </summary>
public class PieceEffectPayloadVO
{
	public PieceEffectPayloadVO(PieceRemoveContextEnum pieceRemoveContext, BoardPieceVO originPiece,
		float stepPercentDelay)
	{
		PieceRemoveContext = pieceRemoveContext;
		OriginPiece = originPiece;
		StepPercentDelay = stepPercentDelay;
	}

	public PieceRemoveContextEnum PieceRemoveContext { get; private set; }
	public BoardPieceVO OriginPiece { get; private set; }
	public float StepPercentDelay { get; private set; }
}
