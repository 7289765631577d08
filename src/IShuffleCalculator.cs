using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Finds a random board rearrangement that yields a valid match.
/// </summary>
public interface IShuffleCalculator
{
	/// <summary>
	/// Doing a trial and error shuffling - generates random shuffle
	/// solutions, operations, validates them and keeps the good solution,
	/// then apples the operations that swap the pieces. Creates board 
	/// operations that make one piece move to the other position, performed
	/// in a subsequent step
	/// </summary>
	/// <param name="step">Step.</param>
	/// <param name="boardVo">Board vo.</param>
	void ShuffleAsync(int step, BoardVO boardVo, IMatchTestCalculator matchTestCalculator, Action<List<BoardOperationVO>> onComplete);

	/// <summary>
	/// Extracts the pieces for shuffle. The result are only animatable 
	/// pieces without fill. from left to right, top to bottom. The order 
	/// is used by the shuffle to switch two random pieces in position
	/// and see whether it does result in match/shuffle pattern/creature 
	/// pattern.
	/// </summary>
	/// <returns>The pieces for shuffle.</returns>
	/// <param name="boardVo">Board vo.</param>
	List<BoardPieceVO> ExtractPiecesForShuffle(BoardVO boardVo);

	/// <summary>
	/// Stops a shuffle that is still running; after that, onComplete should not be relied on.
	/// </summary>
	void TerminateCalculations();
}
