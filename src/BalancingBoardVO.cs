using System.Collections.Generic;

/// <summary>
/// A level's board data: its size, tiles, predefined pieces (by position index; an id that names no piece, category
/// or stack is none), tile properties, settings and fill categories. Lookups return null for an unknown id.
/// </summary>
public class BalancingBoardVO
{
	public string FileName { get; set; }
	public int Width { get; set; }
	public int Height { get; set; }
	public List<BalancingTileVO> BalancingTileList { get; set; }
	public List<int> PredefinedPieceIds { get; set; }
	public BalancingBoardPropertiesVO BoardProperties { get; set; }
	public BalancingBoardSettingsVO BoardSettings { get; set; }
	public List<BalancingPieceFillCategoryVO> PieceFillCategories { get; set; }

	public BalancingPieceFillCategoryVO GetCategoryById(int id)
	{
		return PieceFillCategories.Find(category => category.Id == id);
	}
}
