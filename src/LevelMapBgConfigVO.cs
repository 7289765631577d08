using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level map's layout in pixels, the centre of the first background slice at the origin: the slices from bottom
/// to top, the position of each level by ordinal (the first at index 0) and of each episode's friend gate.
/// </summary>
public class LevelMapBgConfigVO
{
	public List<LevelMapBgPieceVO> BackgroundPieces { get; set; }
	public List<Point> LevelPositions { get; set; }
	public Dictionary<int, Point> FriendGatePositionsPerEpisode { get; set; }

	/// <summary>
	/// The widest slice's width.
	/// </summary>
	public float GetMapWidth()
	{
		int width = 0;
		foreach (LevelMapBgPieceVO piece in BackgroundPieces)
		{
			width = Mathf.Max(width, piece.Width);
		}
		return width;
	}

	/// <summary>
	/// The slice's centre and size; each slice's centre sits half of the slice below and half of its own height above
	/// the one before.
	/// </summary>
	public Rect GetBackgroundPiecePixelPositionByIndex(int index)
	{
		float y = 0f;
		for (int i = 1; i <= index; i++)
		{
			y += BackgroundPieces[i - 1].Height / 2f + BackgroundPieces[i].Height / 2f;
		}
		return new Rect(0f, y, BackgroundPieces[index].Width, BackgroundPieces[index].Height);
	}
}
