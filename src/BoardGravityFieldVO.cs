/*
 * Builds one gravity line per board column when constructed, each keeping that column's tiles that
 * can hold a piece in top-down order, and answers lookups by column or by tile position.
 */
using System.Collections.Generic;

/// <summary>
/// The board's gravity lines: a column's tiles that hold pieces, top down, pieces falling downwards.
/// </summary>
public class BoardGravityFieldVO
{
	/// <summary>
	/// Indexed by column: line n belongs to column n.
	/// </summary>
	private readonly List<BoardGravityLineVO> _lines = new List<BoardGravityLineVO>();

	public BoardGravityFieldVO(BoardVO boardVo)
	{
		for (int column = 0; column < boardVo.BalancingVo.Width; column++)
		{
			var line = new BoardGravityLineVO();
			for (int row = 0; row < boardVo.BalancingVo.Height; row++)
			{
				BoardTileVO tile = boardVo.GetTileAt(column, row);
				// Missing tiles and tiles that cannot hold a piece are left out, so a line can be
				// shorter than the board's height, or empty.
				if (tile != null && BoardHelper.CanTileContainPiece(tile))
				{
					line.AffectedTilePositionList.Add(new BoardGravityNodeVO(column, row));
				}
			}
			_lines.Add(line);
		}
	}

	public BoardGravityLineVO GetGravityLineByColumn(int column)
	{
		// The list index is the column; a column outside 0 to Width - 1 throws.
		return _lines[column];
	}

	public BoardGravityLineVO GetGravityLineByAffectedTilePosition(int column, int row)
	{
		// Null when no line holds that position, as for a hole.
		return _lines.Find(line => line.GetTilePositionIndex(column, row) >= 0);
	}
}
