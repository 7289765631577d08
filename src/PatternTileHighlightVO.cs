/*
 * Edge state of one highlighted tile at a column and row. RecalculateEdges takes which of the
 * tile's eight neighbours are highlighted and sets only the flags of the current State. For
 * StateAnimatedWithCorners these are sixteen corner and half-edge flags; for any other state they
 * are four full-side flags. GetReservedNameList lists every edge name the state allows, and
 * GetActiveTileEdgeList turns the set flags into new PatternTileEdgeHighlightVO objects. Set State
 * before recalculating, since the flags of the other state are left as they were.
 */
using System.Collections.Generic;

public class PatternTileHighlightVO
{
	public const string StateAnimatedWithCorners = "animated_with_corners";
    public const string StateStraightLines = "state_straight_lines";
	
	public PatternTileHighlightVO (int column, int row)
	{
		// New tiles start in the straight-lines state with every flag false until RecalculateEdges
		// runs.
		State = StateStraightLines;	
		Name = BoardHelper.GetUniqueName ("pattern_tile_highlight_");
		
		Column = column;
		Row = row;
	}
	
	public string State { get; set; }
	public string Name { get; private set; }
	public int Column { get; private set; }
	public int Row { get; private set; }
	
	public bool OuterCornerTopLeft { get; set; }
	public bool OuterCornerTopRight { get; set; }
	public bool OuterCornerBottomLeft { get; set; }
	public bool OuterCornerBottomRight { get; set; }
	
	public bool InnerCornerTopRight { get; set; }
	public bool InnerCornerRightTop { get; set; }
	public bool InnerCornerRightBottom { get; set; }
	public bool InnerCornerBottomRight { get; set; }
				
	public bool StraightTopLeft { get; set; }
	public bool StraightTopRight { get; set; }
	public bool StraightRightTop { get; set; }
	public bool StraightRightBottom { get; set; }
	public bool StraightBottomLeft { get; set; }
	public bool StraightBottomRight { get; set; }
	public bool StraightLeftTop { get; set; }
	public bool StraightLeftBottom { get; set; }
	
	public bool StraightLineLeft { get; set; }
	public bool StraightLineRight { get; set; }
	public bool StraightLineTop { get; set; }
	public bool StraightLineBottom { get; set; }
	
	/// <summary>
	/// Copies every field, including Name, Column and Row, so the target takes over the source's
	/// identity instead of keeping its own.
	/// </summary>
	public void CopyFrom (PatternTileHighlightVO source)
    {
	    Name = source.Name;
	    State = source.State;
        
        Column = source.Column;        
        Row = source.Row;
        
        OuterCornerTopLeft = source.OuterCornerTopLeft;
        OuterCornerTopRight = source.OuterCornerTopRight;
        OuterCornerBottomLeft = source.OuterCornerBottomLeft;
        OuterCornerBottomRight = source.OuterCornerBottomRight;
        
        InnerCornerTopRight = source.InnerCornerTopRight;
        InnerCornerRightTop = source.InnerCornerRightTop;
        InnerCornerRightBottom = source.InnerCornerRightBottom;
        InnerCornerBottomRight = source.InnerCornerBottomRight;
        
        StraightTopLeft = source.StraightTopLeft;
        StraightTopRight = source.StraightTopRight;
        StraightRightTop = source.StraightRightTop;
        StraightRightBottom = source.StraightRightBottom;
        StraightBottomLeft = source.StraightBottomLeft;
        StraightBottomRight = source.StraightBottomRight;
        StraightLeftTop = source.StraightLeftTop;
        StraightLeftBottom = source.StraightLeftBottom;
		
		StraightLineLeft = source.StraightLineLeft;
		StraightLineRight = source.StraightLineRight;
		StraightLineTop = source.StraightLineTop;
		StraightLineBottom = source.StraightLineBottom;
	}
	
	/// <summary>
	/// Any State other than StateAnimatedWithCorners takes the straight-line branch. Only that
	/// branch's flags change; the others keep their earlier values but are not read while the state
	/// stays the same.
	/// </summary>
	public void RecalculateEdges (bool neighbourLeft, bool neighbourRight, bool neighbourTop, bool neighbourBottom, bool neighbourTopLeft, bool neighbourTopRight, bool neighbourBottomLeft, bool neighbourBottomRight)
	{		
		if (State == StateAnimatedWithCorners)
		{			
			RecalculateForAnimatedWithCornersState (neighbourLeft, neighbourRight, neighbourTop, neighbourBottom, neighbourTopLeft, neighbourTopRight, neighbourBottomLeft, neighbourBottomRight);
		}
		else
		{			
			RecalculateForStraightLineState (neighbourLeft, neighbourRight, neighbourTop, neighbourBottom, neighbourTopLeft, neighbourTopRight, neighbourBottomLeft, neighbourBottomRight);
		}
	}
	
	private void RecalculateForAnimatedWithCornersState (bool neighbourLeft, bool neighbourRight, bool neighbourTop, bool neighbourBottom, bool neighbourTopLeft, bool neighbourTopRight, bool neighbourBottomLeft, bool neighbourBottomRight)
	{
		// An outer corner is set when the side, the top or bottom neighbour, and the diagonal at
		// that corner are all empty, so a lone tile sets all four. In a horizontal pair at columns
		// 0 and 1, the tile at column 0 sets top-left and bottom-left but not its right corners.
		OuterCornerTopLeft = (!neighbourLeft && !neighbourTop && !neighbourTopLeft);
        OuterCornerTopRight = (!neighbourRight && !neighbourTop && !neighbourTopRight);
        OuterCornerBottomLeft = (!neighbourLeft && !neighbourBottom && !neighbourBottomLeft);
        OuterCornerBottomRight = (!neighbourRight && !neighbourBottom && !neighbourBottomRight);
        
        // Each inner corner needs its diagonal filled and the adjoining side empty. E.g. a tile
        // above-right with nothing directly above and nothing to the right sets both
        // InnerCornerTopRight and InnerCornerRightTop.
        InnerCornerTopRight = (neighbourTopRight && !neighbourTop);
        InnerCornerRightTop = (neighbourTopRight && !neighbourRight);
        InnerCornerRightBottom = (neighbourBottomRight && !neighbourRight);
        InnerCornerBottomRight = (neighbourBottomRight && !neighbourBottom);
        
        // A half-edge is set when the neighbour it runs toward exists but both cells across that
        // side are empty. Continuing the pair, the left tile sets StraightTopRight and
        // StraightBottomRight, and the right tile sets StraightTopLeft and StraightBottomLeft, so
        // the top and bottom borders join across the two tiles.
        StraightTopLeft = (neighbourLeft && !neighbourTopLeft && !neighbourTop);
        StraightTopRight = (neighbourRight && !neighbourTop && !neighbourTopRight);
        StraightRightTop = (neighbourTop && !neighbourTopRight  && !neighbourRight);
        StraightRightBottom = (neighbourBottom && !neighbourRight && !neighbourBottomRight);
        StraightBottomLeft = (neighbourLeft && !neighbourBottomLeft && !neighbourBottom);
        StraightBottomRight = (neighbourRight && !neighbourBottomRight && !neighbourBottom); 
        StraightLeftTop = (neighbourTop && !neighbourLeft && !neighbourTopLeft);
        StraightLeftBottom = (neighbourBottom && !neighbourLeft && !neighbourBottomLeft);
	}
	
	private void RecalculateForStraightLineState (bool neighbourLeft, bool neighbourRight, bool neighbourTop, bool neighbourBottom, bool neighbourTopLeft, bool neighbourTopRight, bool neighbourBottomLeft, bool neighbourBottomRight)
	{
		// Each side gets a line when no tile is next to it, and diagonals are ignored. E.g. the
		// middle tile of a horizontal run of three gets only the top and bottom lines.
		StraightLineLeft = !neighbourLeft;
		StraightLineRight = !neighbourRight;
		StraightLineTop = !neighbourTop;
		StraightLineBottom = !neighbourBottom;		
	}
	
	public List<string> GetReservedNameList ()
	{		
		List<string> tileEdgeNameList = new List<string> ();
		
		// Names cover every type for the current state, set or not: sixteen in the
		// animated-with-corners state, four otherwise. Each is this tile's Name followed by the
		// type.
		string[] typeList = (State == StateAnimatedWithCorners) ? PatternTileEdgeHighlightVO.TypeList : PatternTileEdgeHighlightVO.StraightLineTypeList;
		
		foreach (string type in typeList)
		{
			string tileEdgeName = PatternTileEdgeHighlightVO.GetName (Name, type);
			tileEdgeNameList.Add (tileEdgeName);
		}
					
		return tileEdgeNameList;
	}
	
	/// <summary>
	/// Builds new edge objects on every call, one for each set flag of the current state, each
	/// carrying this tile's column, row, name and state.
	/// </summary>
	public List<PatternTileEdgeHighlightVO> GetActiveTileEdgeList ()
	{
		List<PatternTileEdgeHighlightVO> tileEdgeList = new List<PatternTileEdgeHighlightVO> ();
		
		List<string> activeTypeList = PatternTileEdgeHighlightVO.GetActiveTypeList (this);
		
		for (int i = 0; i < activeTypeList.Count; i++)
		{
			string type = activeTypeList [i];
			
			PatternTileEdgeHighlightVO tileEdgeHighlightVo = new PatternTileEdgeHighlightVO (Column, Row, type, Name, State);
			
			tileEdgeList.Add (tileEdgeHighlightVo);
		}		
		
		return tileEdgeList;
	}
}
