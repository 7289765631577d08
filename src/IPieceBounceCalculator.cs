using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Handles calculations in a special case: when spawning predefined pieces but the original target stage has a piece or empty stage.
/// </summary>
public interface IPieceBounceCalculator
{
	/// <summary>
	/// Appends its results to operationList instead of returning a new list, so callers pass in the
	/// list they are building.
	/// </summary>
	void OnPieceBounced(int step, float stepPercentDelay, BoardPieceVO pieceVo,
	                    BoardVO boardVo, Vector3 directionVector,  float explosionDistance, List<BoardOperationVO> operationList);
}
