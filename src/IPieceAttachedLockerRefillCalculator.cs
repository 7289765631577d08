using UnityEngine;

/// <summary>
/// Chooses which locker gets attached to a refilled piece, based on the refill settings.
/// </summary>
public interface IPieceAttachedLockerRefillCalculator
{
	/// <summary>
	/// Starts a spawn session. Current move number passed to this function
	/// for converting the refill chances to absolute move numbers for optimization
	/// </summary>
	/// <param name="movesMade">Moves made.</param>
	/// <param name="boardVo">Board vo.</param>
	void StartSpawnSession(int movesMade, BoardVO boardVo);

	/// <summary>
	/// Used to get the chances of the piece attached locker.
	/// This method considers the refill setting for the lockers
	/// </summary>
	/// <returns>The next piece attached locker identifier.</returns>
	/// <param name="column">Column.</param>
	/// <param name="row">Row.</param>
	int GetNextPieceAttachedLockerId(int column, int row);

	/// <summary>
	/// Tells the refill calculator that the locker with the given ID was used.
	/// Decreases that lockers number of progressions and recalculates all metrics.
	/// Unused lockers are not affected.
	/// </summary>
	/// <param name="pieceAttachedLockerId">Piece attached locker identifier.</param>
	/// <param name="column">Column.</param>
	/// <param name="row">Row.</param>
	void UsePieceAttachedLockerId(int pieceAttachedLockerId, int column, int row);

	/// <summary>
	/// Call this whenever you change something in settings that might affect
	/// the probabilities.
	/// </summary>
	void RecalculateProbabilities();
}
