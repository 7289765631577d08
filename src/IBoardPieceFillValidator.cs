/// <summary>
/// A rule a piece drawn for a fill must keep; registered by type with IBoardPieceFillValidationCalculator.
/// </summary>
public interface IBoardPieceFillValidator
{
	bool IsPieceFillValid(int column, int row, int pieceBalancingId, BoardVO boardVo);
}
