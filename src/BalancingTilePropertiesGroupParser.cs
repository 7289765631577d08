/*
 * Maps each tile child of the given element to one tile properties value, in document order, with
 * column and row taken as written.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Belnorio.Shared.Util.Parse;

/// <summary>
/// Reads the tile properties of a board: one tile element for each tile that has any.
/// </summary>
public class BalancingTilePropertiesGroupParser : IBalancingTilePropertiesGroupParser
{
	public List<BalancingTilePropertiesVO> Parse(XElement source, BoardAreaVO boardTotalArea, Dictionary<int, BoardAreaVO> subBoardAreas)
	{
		// A layer is made only when the layer attribute exists, so RevealTile stays null without
		// one. A tile listed twice gives two entries.
		return source.Elements("tile").Select(tile => new BalancingTilePropertiesVO
		{
			Column = XMLParseUtil.GetAttribute(tile, "column", 0),
			Row = XMLParseUtil.GetAttribute(tile, "row", 0),
			Locked = XMLParseUtil.GetAttribute(tile, "locked", false),
			IsJamSource = XMLParseUtil.GetAttribute(tile, "jam", false),
			Flag = XMLParseUtil.GetAttribute(tile, "flag", PieceFlagEnum.None),
			PieceAttachedLockerId = XMLParseUtil.GetAttribute(tile, "locker", -1),
			RevealTile = tile.Attribute("layer") != null ? new BalancingTileLayerVO { Id = XMLParseUtil.GetAttribute(tile, "layer", 0) } : null
		}).ToList();
	}
}
