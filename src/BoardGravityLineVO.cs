using System.Collections.Generic;

/// <summary>
/// The tiles pieces fall along, from the top (index 0) down.
/// </summary>
public class BoardGravityLineVO
{
	public BoardGravityLineVO()
	{
		AffectedTilePositionList = new List<BoardGravityNodeVO>();
	}

	public List<BoardGravityNodeVO> AffectedTilePositionList { get; private set; }

	/// <summary>
	/// -1 when the tile is not on the line.
	/// </summary>
	public int GetTilePositionIndex(int column, int row)
	{
		return AffectedTilePositionList.FindIndex(node => node.X == column && node.Y == row);
	}
}
