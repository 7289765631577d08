using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// in charge of moving pieces i.e. accelerate and bounch logic piece (not the view)
/// </summary>
public interface IPieceGravityCalculator
{


    /// <summary>
    /// Starts a piece settling toward open nodes; when availablePositionList is left null, the
    /// implementation decides the targets.
    /// </summary>
    void OnPieceSettlingStarted(
        int step,
        float stepPercentDelay,
        BoardPieceVO boardPieceVo,





        List<BoardGravityNodeVO> availablePositionList = null
    );

    /// <summary>
    /// Settles a piece along a specific gravity line to an explicit target position.
    /// </summary>
    void OnCrossLineSettlingStarted(
        int step, float stepPercentDelay,
        BoardPieceVO boardPieceVo,
        Point targetPosition,
        BoardGravityLineVO boardGravityLine
    );

    /// <summary>
    /// Used by SpawnService and MappingBoardTiles to initialize board into state to have pieces falling.
    /// </summary>
    void OnPieceSpawned(
        int step,
        float stepPercentDelay,
        int movementLockEndStep,
        BoardPieceVO boardPieceVo,
        int column,
        int row,
        int stackQueueIndex,
        BoardDirectionEnum gravityDirection,
        BoardGravityLineVO boardGravityLine,
        List<BoardGravityNodeVO> availablePositionList
    );

    /// <summary>
    /// Advances the piece movement.
    /// </summary>
    void AdvancePieceMovement(
        int step,
        float stepPercentDelay,
        BoardPieceVO boardPieceVo,
        List<BoardGravityNodeVO> holePositionList,
        List<BoardOperationVO> operationList,

        List<BoardGravityNodeVO> processedHolePositionList


    );


    /// <summary>
    /// Gets the passed distance in tiles.
    /// a distance of 1.0f means one tile.
    /// </summary>
    /// <returns>The passed distance in tiles.</returns>
    /// <param name="stepsPassed">Steps passed - using fractions, i.e. 1.23f</param>
    /// <param name="startVelocity">Start velocity - as multiple of tile per step.</param>
    /// <param name="acceleration">Acceleration - as multiple of tile per step.</param>
    /// <param name="maxVelocity">Max velocity - as multiple of tile per step. Velocity reaches max automatically.</param>
    float GetPassedDistanceTiles(float stepsPassed, float startVelocity, float acceleration, float maxVelocity);

    /// <summary>
    /// Gets the passed steps.
    /// a distance of 1.0f means one tile.
    /// </summary>
    /// <returns>The passed steps.</returns>
    /// <param name="distanceTilesPassed">Distance tiles passed.</param>
    /// <param name="startVelocity">Start velocity.</param>
    /// <param name="acceleration">Acceleration.</param>
    /// <param name="maxVelocity">Max velocity.</param>
    float GetPassedSteps(float distanceTilesPassed, float startVelocity, float acceleration, float maxVelocity);

    /// <summary>
    /// Gets the passed distance in seconds.
    /// </summary>
    /// <returns>The passed distance.</returns>
    /// <param name="timePassed">Time passed in seconds.</param>
    /// <param name="startVelocity">Start velocity.</param>
    /// <param name="acceleration">Acceleration.</param>
    /// <param name="maxVelocity">Max velocity.</param>
    float GetPassedDistance(float timePassed, float startVelocity, float acceleration, float maxVelocity);

    /// <summary>
    /// Gets the passed time in seconds.
    /// </summary>
    /// <returns>The passed time.</returns>
    /// <param name="distancePassed">Distance passed in tiles. Must be larger 0.0f</param>
    /// <param name="startVelocity">Start velocity.</param>
    /// <param name="acceleration">Acceleration.</param>
    /// <param name="maxVelocity">Max velocity.</param>
	float GetPassedTime(float distancePassed, float startVelocity, float acceleration, float maxVelocity);

    /// <summary>
    /// Gets the current velocity.
    /// </summary>
    /// <returns>The current velocity.</returns>
    /// <param name="timePassed">Time passed in seconds.</param>
    /// <param name="startVelocity">Start velocity.</param>
    /// <param name="acceleration">Acceleration.</param>
    /// <param name="maxVelocity">Max velocity.</param>
	float GetCurrentVelocity(float timePassed, float startVelocity, float acceleration, float maxVelocity);

    /// <summary>
    /// Sets all necessary variables for bouncing.
    /// </summary>
    void OnPieceBounced(
        int step,
        float stepPercentDelay,
        BoardVO boardVo,
        BoardPieceVO pieceVo,
        BoardGravityLineVO gravityLine,
        int tileStartIndex,
        List<BoardOperationVO> operationList
    );

    /// <summary>
    /// Gets the duration of bounce.
    /// Increases with distance.
    /// </summary>
    /// <returns>The duration.</returns>
    /// <param name="distanceTiles">Distance tiles.</param>
    float GetBounceDuration(float distanceTiles);

    /// <summary>
    /// Gets the bounce distance.
    /// Distance is 0.0 .. -1.0  (0 .. -1 tile)
    /// </summary>
    /// <returns>The bounce distance.</returns>
    /// <param name="timePassed">Time passed in seconds.</param>
    float GetBounceDistance(float timePassed);
}
