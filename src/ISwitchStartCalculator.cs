using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Implementations are called in ascending SwitchStartPriority order when a switch begins.
/// </summary>
public interface ISwitchStartCalculator
{
    /// <summary>
    /// Sets up the switch start in it's initial state
    /// </summary>
    void Init();

    /// <summary>
    /// Called by the SwitchStartCalculationService after every swtich 
    /// Generates a list of Operations for this move
    /// </summary>
    List<BoardOperationVO> OnSwitchStarted(int step, BoardPieceVO switchedPiece, BoardPieceVO relatedPiece, BoardVO boardVo);

    /// <summary>
    /// Priority determines the order in which OnSwitchStart gets called.
    /// Lower numbers mean earlier call.
    /// </summary>
    int SwitchStartPriority { get; }
}
