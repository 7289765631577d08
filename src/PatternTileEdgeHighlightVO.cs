/*
 * Names the edge pieces a highlighted tile can show and turns a tile's flags into a list of edge
 * type strings. Each type has a constant. TypeList holds the sixteen types used in the
 * animated-with-corners state, and StraightLineTypeList holds the four used in the straight-lines
 * state. GetActiveTypeList reads a PatternTileHighlightVO's flags for its state.
 * PatternTileHighlightVO uses these lists to build edge objects and reserved names.
 */
using System.Collections.Generic;

public class PatternTileEdgeHighlightVO
{
	/// <summary>
	/// Outer corner types: each is set when the side, the top or bottom neighbour, and the diagonal
	/// meeting at that corner are all empty.
	/// </summary>
	public const string TypeOuterCornerTopLeft = "outer_corner_top_left";
    public const string TypeOuterCornerTopRight = "outer_corner_top_right";
    public const string TypeOuterCornerBottomLeft = "outer_corner_bottom_left";
    public const string TypeOuterCornerBottomRight = "outer_corner_bottom_right";

    /// <summary>
    /// Inner corners exist only on the right side: each pairs a filled top-right or bottom-right
    /// diagonal with an empty adjoining side.
    /// </summary>
    public const string TypeInnerCornerTopRight = "type_inner_corner_top_right";
    public const string TypeInnerCornerRightTop = "type_inner_corner_right_top";
    public const string TypeInnerCornerRightBottom = "type_inner_corner_right_bottom";
    public const string TypeInnerCornerBottomRight = "type_inner_corner_bottom_right";
		
    /// <summary>
    /// Each straight type names a side and a direction. It is set when the neighbour in that
    /// direction exists but both cells across that side are empty.
    /// </summary>
    public const string TypeStraightTopLeft = "type_straight_top_left";
    public const string TypeStraightTopRight = "type_straight_top_right";
    public const string TypeStraightRightTop = "type_straight_right_top";
    public const string TypeStraightRightBottom = "type_straight_right_bottom";
    public const string TypeStraightBottomLeft = "type_straight_bottom_left";
    public const string TypeStraightBottomRight = "type_straight_bottom_right";
    public const string TypeStraightLeftTop = "type_straight_left_top";
    public const string TypeStraightLeftBottom = "type_straight_left_bottom";
	
	/// <summary>
	/// Full-side lines for the straight-lines state, one for each side that has no orthogonal
	/// neighbour.
	/// </summary>
	public const string TypeStraightLineLeft = "straight_line_left";
	public const string TypeStraightLineRight = "straight_line_right";
	public const string TypeStraightLineTop = "straight_line_top";
	public const string TypeStraightLineBottom = "straight_line_bottom";

    /// <summary>
    /// All sixteen animated-with-corners types, in the same order
    /// GetActiveTypeListForAnimatedWithCornersState checks them, so its result is always an ordered
    /// subset of this array.
    /// </summary>
    public static string[] TypeList = new string[] {
		TypeOuterCornerTopLeft, 
        TypeOuterCornerTopRight, 
        TypeOuterCornerBottomLeft, 
        TypeOuterCornerBottomRight, 
		
		TypeInnerCornerTopRight, 
        TypeInnerCornerRightTop, 
        TypeInnerCornerRightBottom, 
        TypeInnerCornerBottomRight, 
		
		TypeStraightTopLeft, 
        TypeStraightTopRight, 
        TypeStraightRightTop, 
        TypeStraightRightBottom, 
        TypeStraightBottomLeft, 
        TypeStraightBottomRight, 
        TypeStraightLeftTop, 
        TypeStraightLeftBottom
	};
	
	/// <summary>
	/// The four straight-lines types, in the order their flags are checked.
	/// </summary>
	public static string[] StraightLineTypeList = new string[] {		
		TypeStraightLineLeft, 
        TypeStraightLineRight, 
        TypeStraightLineTop, 
        TypeStraightLineBottom		
	};	
	
	/// <summary>
	/// tileName is stored unchanged as Name; the combined edge name comes only from GetName. State
	/// is fixed at creation and does not follow later changes to the tile.
	/// </summary>
	public PatternTileEdgeHighlightVO (int column, int row, string type, string tileName, string state)
	{		
		Column = column;
		Row = row;
		Type = type;
		Name = tileName;
		State = state;
	}
	
	public int Column { get; private set; }
	public int Row { get; private set; }
	public string Type { get; private set; }
	public string Name { get; private set; }
	public string State { get; private set; }
		
	/// <summary>
	/// Joins tile name and type with no separator, e.g. "tileA" and "straight_line_left" give
	/// "tileAstraight_line_left"; this builds every reserved edge name.
	/// </summary>
	public static string GetName (string tileName, string type)
	{
		string tileEdgeName = tileName + type;
		
		return tileEdgeName;
	}
	
	/// <summary>
	/// Only StateAnimatedWithCorners selects the sixteen-type check; any other state string,
	/// including an unknown one, falls back to the four straight-line flags.
	/// </summary>
	public static List<string> GetActiveTypeList (PatternTileHighlightVO patternTileHighlightVo)
	{
		List<string> activeTypeList; 
		
		if (patternTileHighlightVo.State == PatternTileHighlightVO.StateAnimatedWithCorners)
		{
			activeTypeList = GetActiveTypeListForAnimatedWithCornersState (patternTileHighlightVo);
		}
		else 
		{
			activeTypeList = GetActiveTypeListForStraightLineState (patternTileHighlightVo);
		}
		
		return activeTypeList;
	}
	
	/// <summary>
	/// Adds each type whose flag is set, in TypeList order; several types, or none, may be active
	/// at once.
	/// </summary>
	private static List<string> GetActiveTypeListForAnimatedWithCornersState (PatternTileHighlightVO patternTileHighlightVo)
	{
		List<string> activeTypeList = new List<string> ();		
		
		if (patternTileHighlightVo.OuterCornerTopLeft)
		{
			activeTypeList.Add (TypeOuterCornerTopLeft);
		}
		
		if (patternTileHighlightVo.OuterCornerTopRight)
		{
			activeTypeList.Add (TypeOuterCornerTopRight);
		}
		
		if (patternTileHighlightVo.OuterCornerBottomLeft)
		{
			activeTypeList.Add (TypeOuterCornerBottomLeft);
		}
		
		if (patternTileHighlightVo.OuterCornerBottomRight)
		{
			activeTypeList.Add (TypeOuterCornerBottomRight);
		}
		
		if (patternTileHighlightVo.InnerCornerTopRight)
		{
			activeTypeList.Add (TypeInnerCornerTopRight);
		}
		
		if (patternTileHighlightVo.InnerCornerRightTop)
		{
			activeTypeList.Add (TypeInnerCornerRightTop);
		}
				
		if (patternTileHighlightVo.InnerCornerRightBottom)
		{
			activeTypeList.Add (TypeInnerCornerRightBottom);
		}
				
		if (patternTileHighlightVo.InnerCornerBottomRight)
		{
			activeTypeList.Add (TypeInnerCornerBottomRight);
		}
	
		if (patternTileHighlightVo.StraightTopLeft)
		{
			activeTypeList.Add (TypeStraightTopLeft);
		}
		
		if (patternTileHighlightVo.StraightTopRight)
		{
			activeTypeList.Add (TypeStraightTopRight);
		}
		
		if (patternTileHighlightVo.StraightRightTop)
		{
			activeTypeList.Add (TypeStraightRightTop);
		}
		
		if (patternTileHighlightVo.StraightRightBottom)
		{
			activeTypeList.Add (TypeStraightRightBottom);
		}
		
		if (patternTileHighlightVo.StraightBottomLeft)
		{
			activeTypeList.Add (TypeStraightBottomLeft);
		}
		
		if (patternTileHighlightVo.StraightBottomRight)
		{
			activeTypeList.Add (TypeStraightBottomRight);
		}
		
		if (patternTileHighlightVo.StraightLeftTop)
		{
			activeTypeList.Add (TypeStraightLeftTop);
		}
		
		if (patternTileHighlightVo.StraightLeftBottom)
		{
			activeTypeList.Add (TypeStraightLeftBottom);
		}
		
		return activeTypeList;
	}
	
	/// <summary>
	/// A tile with no orthogonal neighbours gets all four lines; a tile surrounded on all four
	/// sides gets none.
	/// </summary>
	private static List<string> GetActiveTypeListForStraightLineState (PatternTileHighlightVO patternTileHighlightVo)
	{
		List<string> activeTypeList = new List<string> ();		
		
		if (patternTileHighlightVo.StraightLineLeft)
		{
			activeTypeList.Add (TypeStraightLineLeft);
		}
		
		if (patternTileHighlightVo.StraightLineRight)
		{
			activeTypeList.Add (TypeStraightLineRight);
		}
		
		if (patternTileHighlightVo.StraightLineTop)
		{
			activeTypeList.Add (TypeStraightLineTop);
		}
		
		if (patternTileHighlightVo.StraightLineBottom)
		{
			activeTypeList.Add (TypeStraightLineBottom);
		}
		
		return activeTypeList;
	}
}
