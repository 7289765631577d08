using System.Collections.Generic;

/// <summary>
/// Declares a game-complete hook that returns board operations for a step, with an int priority.
/// </summary>
public interface IGameCompleteCalculator
{
	void Init();

	List<BoardOperationVO> OnGameComplete(int step, BoardVO boardVo);

	int GameCompletePriority { get; }
}
