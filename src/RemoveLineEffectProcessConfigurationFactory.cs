/// <summary>
/// Makes the configurations of line clears.
/// </summary>
public static class RemoveLineEffectProcessConfigurationFactory
{
	/// <summary>
	/// The remove context is fixed to BombHorizontalLinePieceCombo here; lineType, both combo
	/// pieces and the delay are stored as given.
	/// </summary>
	public static RemoveLineEffectProcessConfiguration ProduceForLineAndBombCombo(int column, int row, int lineType,
		EffectSettingsBase effectSettings, BoardPieceVO piece1, BoardPieceVO piece2, float stepPercentDelay)
	{
		return new RemoveLineEffectProcessConfiguration
		{
			Column = column, Row = row, LineType = lineType,
				PieceRemoveContext = PieceRemoveContextEnum.BombHorizontalLinePieceCombo,
			EffectSettings = effectSettings, Piece1 = piece1, Piece2 = piece2, StepPercentDelay = stepPercentDelay
		};
	}

	/// <summary>
	/// The line runs through the piece's own tile and Piece1 is that piece; LineType and
	/// StepPercentDelay stay 0 and Piece2 stays null.
	/// </summary>
	public static RemoveLineEffectProcessConfiguration ProduceForLinePiece(BoardPieceVO piece,
		PieceRemoveContextEnum pieceRemoveContext, EffectSettingsBase effectSettings)
	{
		return new RemoveLineEffectProcessConfiguration
		{
			Column = piece.Column, Row = piece.Row, PieceRemoveContext = pieceRemoveContext,
				EffectSettings = effectSettings, Piece1 = piece
		};
	}
}
