/*
 * Describes one suggested switch move: the points forming the match, a neighbour point and a
 * target switch position, the pieces involved, an optional highlight border and special-hint
 * component names.
 */
using UnityEngine;
using System.Collections.Generic;

public class BoardSwitchHintVO
{

    public BoardSwitchHintVO()
    {
        // The static counter gives each hint a distinct name within the process: match_hint_1,
        // then match_hint_2, and so on.
        Name = "match_hint_" + counter;
		counter ++;
		
		PieceList = new List<BoardPieceVO>();
    }

    public string Name { get; private set; }
    public List<Point> MatchPointList {get; set;}
    public Point NeighbourPointToShapeMatch { get; set; }
    public Point TargetSwitchPosition { get; set; }		
	
	public List<BoardPieceVO> PieceList { get; private set; }
	
	public HighlightBorderVO HighlightBorderVo { get; set; }
	
	public bool SpecialHint { get; set; }
	
	public List<string> SpecialHintComponentNameList { get; set; }			
	
	private static int counter = 1;
	
}
