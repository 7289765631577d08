/// <summary>
/// Declares a per-cell piece id supplier set up through Init with a board and fill settings;
/// UsePieceId reports back which id was placed in a cell.
/// </summary>
public interface IBoardPieceFillCalculator
{
	void Init(BoardVO board, BalancingBoardFillSettingsVO fillSettings);

	int GetNextPieceId(int column, int row);
	void UsePieceId(int pieceId, int column, int row);
}
