using System.Collections.Generic;

/// <summary>
/// A piece an effect has picked at a step, why, and the pieces whose activation picked it.
/// </summary>
public class PieceSelectionVO
{
	public PieceSelectionVO(BoardPieceVO piece, PieceRemoveContextEnum pieceRemoveContext, int step,
		float stepPercentDelay, List<BoardPieceVO> activationPieceList)
	{
		Piece = piece;
		PieceRemoveContext = pieceRemoveContext;
		Step = step;
		StepPercentDelay = stepPercentDelay;
		ActivationPieceList = activationPieceList;
	}

	public BoardPieceVO Piece { get; private set; }
	public PieceRemoveContextEnum PieceRemoveContext { get; private set; }
	public int Step { get; private set; }
	public float StepPercentDelay { get; private set; }
	public List<BoardPieceVO> ActivationPieceList { get; private set; }
}
