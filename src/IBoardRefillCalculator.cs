/// <summary>
/// Declares a refill pass: StartSpawnSession takes the turn count, the board and the piece, flag
/// and locker refill calculators, and Calculate returns a BoardRefillResultVO for a step.
/// </summary>
public interface IBoardRefillCalculator
{
	void StartSpawnSession(int turnsMade, BoardVO boardVo,
		IPieceRefillCalculator pieceRefillCalculator,
		IFlagRefillCalculator flagRefillCalculator,
		IPieceAttachedLockerRefillCalculator pieceAttachedLockerRefillCalculator);

	BoardRefillResultVO Calculate(int step, BoardVO boardVo);
}
