/*
 * Prepares a reveal hint from a board. Init picks the unrevealed tiles and records a distance from
 * the origin and a color for each. The getters then answer per tile, with defaults for tiles Init
 * skipped.
 */
using System.Collections.Generic;
using UnityEngine;

public class RevealPatternHintVO
{

	public RevealPatternHintVO()
	{
		TileList = new List<BoardTileVO>();
	}
	
	public List<BoardTileVO> TileList { get; private set; }
	public float DistanceFromOriginMin { get; private set; }
	public float DistanceFromOriginMax { get; private set; }
		
	private Dictionary<BoardTileVO, float> _tileDistanceDict = new Dictionary<BoardTileVO, float>();
	private Dictionary<BoardTileVO, TileColorEnum> _tileColorDict = new Dictionary<BoardTileVO, TileColorEnum>();
	
	/// <summary>
	/// TileList and the maps are not cleared here, so each call appends the board's unrevealed
	/// tiles to TileList again.
	/// </summary>
	public void Init(BoardVO boardVo)
	{
		DistanceFromOriginMin = 0;
		DistanceFromOriginMax = 0;

		int totalTileVos = boardVo.TileList.Count;

		for (int i = 0; i < totalTileVos; i++)
		{
			BoardTileVO tileVo = boardVo.TileList[i];

			if (tileVo.IsRevealed)
			{
				continue;
			}			

			TileColorEnum tileColor;
			
			// The reveal tile's color is used only when the balancing properties and a reveal tile
			// are present and AffectsTileColor is set; otherwise the color is Light.
			if (tileVo.BalancingTilePropertiesVo != null && tileVo.BalancingTilePropertiesVo.RevealTile != null && tileVo.BalancingTilePropertiesVo.RevealTile.AffectsTileColor)
			{
				tileColor = tileVo.BalancingTilePropertiesVo.RevealTile.TileColor;
			}
			else
			{
				tileColor = TileColorEnum.Light;
			}

			// Distance is column plus row, e.g. column 3, row 2 gives 5.
			float distance = tileVo.Column + tileVo.Row;			
			
			TileList.Add(tileVo);
			_tileDistanceDict[tileVo] = distance;
			_tileColorDict[tileVo] = tileColor;

			// Both bounds start at 0, so the minimum stays 0 unless some distance is negative.
			DistanceFromOriginMin = Mathf.Min(distance, DistanceFromOriginMin);
			DistanceFromOriginMax = Mathf.Max(distance, DistanceFromOriginMax);
		}
	}
	
	public float GetTileDistanceToOrigin(BoardTileVO tileVo)
	{
		// -1 marks a tile that Init did not record.
		float distance = _tileDistanceDict.ContainsKey(tileVo) ? _tileDistanceDict[tileVo] : -1;
		
		return distance;
	}
	
	public TileColorEnum GetTileColor(BoardTileVO tileVo)
	{
		TileColorEnum tileColor = _tileColorDict.ContainsKey(tileVo) ? _tileColorDict[tileVo] : TileColorEnum.Light; 
		
		return tileColor;
	}
}
