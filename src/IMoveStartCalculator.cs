using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// Implementations are called in ascending MoveStartPriority order when a move begins.
/// </summary>
public interface IMoveStartCalculator
{
    /// <summary>
    /// Sets up the move start in it's initial state
    /// </summary>
    void Init();

    /// <summary>
    /// Called by the MoveStartCalculationService after every move.
    /// Generates a list of Operations for this move
    /// </summary>
    List<BoardOperationVO> OnMoveStart<T>(int step, BoardVO boardVo, MoveTypeEnum moveType, [Optional] T movePayload);

    /// <summary>
    /// Priority determines the order in which OnMoveStart gets called.
    /// Lower numbers mean earlier call.
    /// </summary>
    int MoveStartPriority { get; }
}
