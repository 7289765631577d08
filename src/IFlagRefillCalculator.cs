/// <summary>
/// Declares per-cell flag choice within a spawn session, with UseFlag recording the flag that was
/// placed and a call to recalculate probabilities.
/// </summary>
public interface IFlagRefillCalculator
{
	void StartSpawnSession(int movesMade, BoardVO boardVo);
	PieceFlagEnum GetNextFlag(int column, int row);
	void UseFlag(PieceFlagEnum pieceFlag, int column, int row);
	void RecalculateProbabilities();
}
