using UnityEngine;

/// <summary>
/// Directions on the board. Rows count downwards.
/// </summary>
public static class BoardDirectionEnumHelper
{
	public static BoardDirectionEnum GetEnumByVector(Vector3 direction)
	{
		if (direction.x > 0) return BoardDirectionEnum.Right;
		if (direction.x < 0) return BoardDirectionEnum.Left;
		if (direction.y > 0) return BoardDirectionEnum.Down;
		if (direction.y < 0) return BoardDirectionEnum.Up;
		return BoardDirectionEnum.None;
	}
}
