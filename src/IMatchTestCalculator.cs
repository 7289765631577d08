/*
 * Declares match tests on a board at a step, in full and quick form, and hint tests with or
 * without power pieces. Each test can be limited to a scroll rectangle, which defaults to null. A
 * separate call returns the list of quick hint requirements.
 */
using System.Collections.Generic;

public interface IMatchTestCalculator
{
	List<MatchTestResultBase> TestMatches(BoardVO board, int step, BoardAreaVO scrollRectangle = null);
	List<MatchTestResultBase> TestMatchesQuick(BoardVO board, int step, BoardAreaVO scrollRectangle = null);
	MatchHintTestResult TestHintMatches(BoardVO board, int step, BoardAreaVO scrollRectangle = null);
	MatchHintTestResult TestHintMatchesWithPowerPieces(BoardVO board, int step, BoardAreaVO scrollRectangle = null);
	List<MatchHintRequirementVO> GetQuickMatchHintRequirementList();
}
