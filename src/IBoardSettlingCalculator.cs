/// <summary>
/// Declares one call that computes a settling result for a board at a given step.
/// </summary>
public interface IBoardSettlingCalculator
{
	BoardSettlingResultVO Calculate(BoardVO boardVo, int step);
}
