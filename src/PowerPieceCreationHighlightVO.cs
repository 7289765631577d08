/*
 * Groups the tiles of one power-piece creation highlight under a shared name; each registered tile
 * gets its own name built from that name.
 */
using System.Collections.Generic;

public class PowerPieceCreationHighlightVO
{
	public PowerPieceCreationHighlightVO ()
	{
		Name = BoardHelper.GetUniqueName ("power_piece_creation_highlight_");
		
		TileHighlightList = new List<PowerPieceCreationTileHighlightVO> ();
	}
	
	public string Name { get; private set; }
	
	public List<PowerPieceCreationTileHighlightVO> TileHighlightList { get; private set; }
	
	public void RegisterTile (int column, int row)
	{
		// For column 2 and row 5, the tile name is this Name followed by "2_5".
		string tileHighlightName = Name + column + "_" + row;
		PowerPieceCreationTileHighlightVO tileHighlightVo = new PowerPieceCreationTileHighlightVO (column, row, tileHighlightName);
		
		TileHighlightList.Add (tileHighlightVo);
	}
}
