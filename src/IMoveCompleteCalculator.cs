using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// Implementations are called in ascending MoveCompletePriority order once a move has finished.
/// </summary>
public interface IMoveCompleteCalculator
{
    /// <summary>
    /// Sets up the move complete in it's initial state
    /// </summary>
    void Init();

    /// <summary>
    /// Called by the MoveCompleteCalculationService after every move.
    /// Generates a list of Operations for this move
    /// </summary>
    List<BoardOperationVO> OnMoveComplete<T>(int step, BoardVO boardVo, MoveTypeEnum moveType, [Optional] T movePayload);

    /// <summary>
    /// Priority determines the order in which OnMoveComplete gets called.
    /// Lower numbers mean earlier call.
    /// </summary>
    int MoveCompletePriority { get; }
}
