using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Moves falling pieces and bounces them: a piece advances into the hole under it; the pieces landing on top of
/// another bounce upwards. Movement follows a start velocity, an acceleration and a top velocity.
/// </summary>
public class PieceGravityCalculator : IPieceGravityCalculator
{
	private const float BounceDuration = 0.2f;
	private const float BounceHeight = 0.25f;

	[Inject]
	public IBoardOperationFactory BoardOperationFactory { get; set; }

	/// <summary>
	/// Pieces settle through AdvancePieceMovement, a tile a step, in the settling calculator.
	/// </summary>
	public void OnPieceSettlingStarted(int step, float stepPercentDelay, BoardPieceVO boardPieceVo,
		List<BoardGravityNodeVO> availablePositionList = null)
	{
		throw new NotSupportedException("Pieces settle through AdvancePieceMovement");
	}

	public void OnCrossLineSettlingStarted(int step, float stepPercentDelay, BoardPieceVO boardPieceVo,
		Point targetPosition, BoardGravityLineVO boardGravityLine)
	{
		throw new NotSupportedException("Pieces settle along their column's gravity line");
	}

	/// <summary>
	/// A spawned piece starts at its tile, free to fall from the step its movement lock ends.
	/// </summary>
	public void OnPieceSpawned(int step, float stepPercentDelay, int movementLockEndStep, BoardPieceVO boardPieceVo,
		int column, int row, int stackQueueIndex,
		BoardDirectionEnum gravityDirection, BoardGravityLineVO boardGravityLine,
			List<BoardGravityNodeVO> availablePositionList)
	{
		boardPieceVo.Column = column;
		boardPieceVo.Row = row;
		boardPieceVo.Y = -row;
		boardPieceVo.CreatedAtStep = Math.Max(step, movementLockEndStep - 1);
	}

	/// <summary>
	/// The piece moves into the first hole of the list, which is then processed.
	/// </summary>
	public void AdvancePieceMovement(int step, float stepPercentDelay, BoardPieceVO boardPieceVo,
		List<BoardGravityNodeVO> holePositionList,
		List<BoardOperationVO> operationList, List<BoardGravityNodeVO> processedHolePositionList)
	{
		BoardGravityNodeVO hole = holePositionList[0];
		boardPieceVo.Column = hole.X;
		boardPieceVo.Row = hole.Y;
		boardPieceVo.Y = -hole.Y;
		operationList.Add(BoardOperationFactory.ProducePieceMoveOperation(step, boardPieceVo.Name, hole.X, hole.Y));
		processedHolePositionList.Add(hole);
	}

	public float GetPassedDistanceTiles(float stepsPassed, float startVelocity, float acceleration, float maxVelocity)
	{
		return GetPassedDistance(stepsPassed, startVelocity, acceleration, maxVelocity);
	}

	public float GetPassedSteps(float distanceTilesPassed, float startVelocity, float acceleration, float maxVelocity)
	{
		return GetPassedTime(distanceTilesPassed, startVelocity, acceleration, maxVelocity);
	}

	private static float GetTimeToMaxVelocity(float startVelocity, float acceleration, float maxVelocity)
	{
		return acceleration > 0 ? Mathf.Max(0, (maxVelocity - startVelocity) / acceleration) : 0;
	}

	public float GetPassedDistance(float timePassed, float startVelocity, float acceleration, float maxVelocity)
	{
		float accelerationTime = Mathf.Min(timePassed, GetTimeToMaxVelocity(startVelocity, acceleration, maxVelocity));
		float distance = startVelocity * accelerationTime + acceleration * accelerationTime * accelerationTime / 2;
		return distance + (timePassed - accelerationTime) * (acceleration > 0 ? maxVelocity : startVelocity);
	}

	public float GetPassedTime(float distancePassed, float startVelocity, float acceleration, float maxVelocity)
	{
		float accelerationTime = GetTimeToMaxVelocity(startVelocity, acceleration, maxVelocity);
		float accelerationDistance = GetPassedDistance(accelerationTime, startVelocity, acceleration, maxVelocity);
		if (acceleration > 0 && distancePassed <= accelerationDistance)
		{
			return (-startVelocity + (float) Math.Sqrt(startVelocity * startVelocity
				+ 2 * acceleration * distancePassed)) / acceleration;
		}
		return accelerationTime + (distancePassed - accelerationDistance) / (acceleration > 0 ? maxVelocity
			: startVelocity);
	}

	public float GetCurrentVelocity(float timePassed, float startVelocity, float acceleration, float maxVelocity)
	{
		return acceleration > 0 ? Mathf.Min(startVelocity + acceleration * timePassed, maxVelocity) : startVelocity;
	}

	/// <summary>
	/// The piece bounces upwards on its gravity line.
	/// </summary>
	public void OnPieceBounced(int step, float stepPercentDelay, BoardVO boardVo, BoardPieceVO pieceVo,
		BoardGravityLineVO gravityLine, int tileStartIndex,
		List<BoardOperationVO> operationList)
	{
		operationList.Add(BoardOperationFactory.ProducePieceBounceOperation(step, pieceVo.Name,
			BoardDirectionEnum.Up, stepPercentDelay));
	}

	public float GetBounceDuration(float distanceTiles)
	{
		return BounceDuration * (1 + distanceTiles / 4);
	}

	public float GetBounceDistance(float timePassed)
	{
		return timePassed >= BounceDuration ? 0
			: -BounceHeight * (float) Math.Sin(Math.PI * timePassed / BounceDuration);
	}
}
