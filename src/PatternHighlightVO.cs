/*
 * Holds the tiles of one pattern highlight and works out which edge pieces each tile shows, based
 * on which neighbouring cells are also highlighted. RegisterTile adds tiles to both an ordered
 * list and a map keyed by position. RecalculateTilesHighlightState then asks each tile to rebuild
 * its edge flags from its eight neighbours. GetActiveTileEdgeList and GetReservedTileEdgeNameList
 * gather the per-tile results in list order. Register every tile and set each tile's state before
 * recalculating, since each tile's edges depend on the others.
 */
using System.Collections.Generic;

public class PatternHighlightVO
{
	public PatternHighlightVO ()
	{
		// Name comes from BoardHelper.GetUniqueName with this prefix; CopyFrom later replaces it.
		Name = BoardHelper.GetUniqueName ("pattern_highlight_");
		
		TileHighlightList = new List<PatternTileHighlightVO> ();
		_tileHighlightDict = new Dictionary<int, PatternTileHighlightVO> ();
	}
	
	public string Name { get; private set; }
	public List<PatternTileHighlightVO> TileHighlightList { get; private set; }
	
	private Dictionary<int, PatternTileHighlightVO> _tileHighlightDict;
	
	/// <summary>
	/// Builds a fresh list and map, so later changes to either highlight leave the other's
	/// collections alone. Each source tile is re-registered at its position, then its name, state
	/// and edge flags are copied over, replacing the name RegisterTile gave it. This highlight also
	/// takes the source's Name, so both report the same name.
	/// </summary>
	public void CopyFrom (PatternHighlightVO source)
	{
		Name = source.Name;

		_tileHighlightDict = new Dictionary<int, PatternTileHighlightVO> ();
		TileHighlightList = new List<PatternTileHighlightVO> ();
		
		int totalTiles = source.TileHighlightList.Count;
		for (int i = 0; i < totalTiles; i++)
		{
			PatternTileHighlightVO sourceTileHighlight = source.TileHighlightList [i];
			
			PatternTileHighlightVO targetTileHighlight = RegisterTile (sourceTileHighlight.Column, sourceTileHighlight.Row);
			
			targetTileHighlight.CopyFrom (sourceTileHighlight);
		}
	}
	
	/// <summary>
	/// The tile goes into the list and into the map under its position key. Registering a position
	/// twice keeps both tiles in the list but only the newer one in the map, so both are
	/// recalculated and drawn while lookups find only the newer one.
	/// </summary>
	public PatternTileHighlightVO RegisterTile (int column, int row)
	{
		PatternTileHighlightVO tileHighlightVo = new PatternTileHighlightVO (column, row);
		
		TileHighlightList.Add (tileHighlightVo);
		
		int key = BoardHelper.GetNumericKeyFromPosition (column, row);
		_tileHighlightDict [key] = tileHighlightVo;
		
		return tileHighlightVo;
	}
	
	public PatternTileHighlightVO GetTileHighlightAt (int column, int row)
	{
		int key = BoardHelper.GetNumericKeyFromPosition (column, row);
		
		// Null means no tile is registered at that position.
		PatternTileHighlightVO tileHighlight = _tileHighlightDict.ContainsKey (key) ? _tileHighlightDict [key] : null;
		
		return tileHighlight;
	}
	
	public bool HasTileHighlightAt (int column, int row)
	{
		PatternTileHighlightVO tileHighlightVo = GetTileHighlightAt (column, row);
		
		bool hasTileHighlight = (tileHighlightVo != null);
		
		return hasTileHighlight;
	}
	
	/// <summary>
	/// Gathers every edge name each tile could use in its current state, whatever its flags:
	/// sixteen for an animated-with-corners tile, four for a straight-lines tile.
	/// </summary>
	public List<string> GetReservedTileEdgeNameList ()
	{
		List<string> tileEdgeNameList = new List<string> ();
		
		int totalTiles = TileHighlightList.Count;
		
		for (int i = 0; i < totalTiles; i++)
		{
			PatternTileHighlightVO tileHighlightVo = TileHighlightList [i];
			
			List<string> reservedNameList = tileHighlightVo.GetReservedNameList ();
			
			tileEdgeNameList.AddRange (reservedNameList);
		}
		
		return tileEdgeNameList;
	}
	
	public List<PatternTileEdgeHighlightVO> GetActiveTileEdgeList ()
	{
		List<PatternTileEdgeHighlightVO> tileEdgeList = new List<PatternTileEdgeHighlightVO> ();
		
		int totalTiles = TileHighlightList.Count;
		
		for (int i = 0; i < totalTiles; i++)
		{
			PatternTileHighlightVO tileHighlightVo = TileHighlightList [i];
			
			List<PatternTileEdgeHighlightVO> activeTileEdgeList = tileHighlightVo.GetActiveTileEdgeList ();
			
			tileEdgeList.AddRange (activeTileEdgeList);
		}
		
		return tileEdgeList;
	}
	
	/// <summary>
	/// Each tile's result depends only on which positions are registered, so the order of the loop
	/// does not change the outcome.
	/// </summary>
	public void RecalculateTilesHighlightState ()
	{		
		int totalTiles = TileHighlightList.Count;		
		for (int i = 0; i < totalTiles; i++)
		{						
			PatternTileHighlightVO tileVo = TileHighlightList [i];
			UpdateTileHighlightState (tileVo);
		}
	}	
	
	private void UpdateTileHighlightState (PatternTileHighlightVO tileHighlightVo)
	{		
		// Row minus one counts as the top neighbour and Row plus one as the bottom. The four
		// diagonals matter only to tiles in the animated-with-corners state.
		bool neighbourLeft = (GetTileHighlightAt (tileHighlightVo.Column - 1, tileHighlightVo.Row) != null);
		bool neighbourRight = (GetTileHighlightAt (tileHighlightVo.Column + 1, tileHighlightVo.Row) != null);
		bool neighbourTop = (GetTileHighlightAt (tileHighlightVo.Column, tileHighlightVo.Row - 1) != null);
		bool neighbourBottom = (GetTileHighlightAt (tileHighlightVo.Column, tileHighlightVo.Row + 1) != null);
		bool neighbourTopLeft = (GetTileHighlightAt (tileHighlightVo.Column - 1, tileHighlightVo.Row - 1) != null);
		bool neighbourTopRight = (GetTileHighlightAt (tileHighlightVo.Column + 1, tileHighlightVo.Row - 1) != null);
		bool neighbourBottomLeft = (GetTileHighlightAt (tileHighlightVo.Column - 1, tileHighlightVo.Row + 1) != null);
		bool neighbourBottomRight = (GetTileHighlightAt (tileHighlightVo.Column + 1, tileHighlightVo.Row + 1) != null);
		
		tileHighlightVo.RecalculateEdges (neighbourLeft, neighbourRight, neighbourTop, neighbourBottom, neighbourTopLeft, neighbourTopRight, neighbourBottomLeft, neighbourBottomRight);
	}
}
