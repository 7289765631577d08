/*
 * Produces BoardOperationVO entries at a given step, for guiding into a tunnel tile and for hole
 * animation switches.
 */
using UnityEngine;

/// <summary>
/// Interface for Factory class
/// </summary>
public interface IPuzzlerBoardOperationFactory
{
    BoardOperationVO ProduceGuideToTunnelOperation(int step, BoardTileVO tunnelTile);
    BoardOperationVO ProduceHoleAnimationSwitchOperation(int step, HoleAnimationSwitchOperationPayloadVO payload, float stepPercentDelay = 0f);
}
