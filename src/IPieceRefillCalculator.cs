using UnityEngine;

/// <summary>
/// Refill calculator that can generate infinite refills, based upon the dropchance setting of the refills
/// </summary>
public interface IPieceRefillCalculator
{
    /// <summary>
    /// Starts a spawn session. Current move number passed to this function
    /// for converting the refill chances to absolute move numbers for optimization
    /// </summary>
    void StartSpawnSession(int movesMade, BoardVO boardVo);

    /// <summary>
    /// Returns the next piece ID, considering the refill chances of the used refills
    /// for this position
    /// </summary>
    int GetNextPieceId(int column, int row, int step);

    /// <summary>
    /// Tells the refill calculator that the pieceId with the given ID was used.
    /// Decreases that pieceIds number of progressions and recalculates all metrics.
    /// Unused pieceIds are not affected.
    /// </summary>
    void UsePieceId(int pieceId, int column, int row);

    /// <summary>
    /// Call this whenever you change something in settings that might affect
    /// the probabilities.
    /// </summary>
    void RecalculateProbabilities();
}
