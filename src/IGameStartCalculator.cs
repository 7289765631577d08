using System.Collections.Generic;

/// <summary>
/// Declares a game-start hook that returns board operations for a step, with an int priority.
/// </summary>
public interface IGameStartCalculator
{
	void Init();

	List<BoardOperationVO> OnGameStart(int step, BoardVO boardVo);

	int GameStartPriority { get; }
}
