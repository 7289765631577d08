/*
 * Finds a target piece on the board for an origin piece at a given step; explicit start-end
 * targets, named test types and test settings are registered through the other methods.
 */
using System;

/// <summary>
/// Generic interface to describe a target searcher.
/// </summary>
public interface ITargetCalculator
{
    bool IsInitialized { get; set; }

    BoardPieceVO SearchForTargetPiece(int step, BoardVO boardVo, BoardPieceVO originPiece);
    void RegisterExplicitTarget(int startColumn, int startRow, int endColumn, int endRow);
    void RegisterTargetTestType(string targetTestTypeName, Type targetTestType);
    void RegisterTargetTest(TargetTestSettingsVO targetTestSettingsVo);
}
