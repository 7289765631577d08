using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Belnorio.Shared.Util.Parse;
using UnityEngine;

/// <summary>
/// Reads a level's board data resource: its size, the tile types and predefined pieces (grids of numbers, row by
/// row; piece 0 is none), the tile properties, the settings and the fill categories.
/// </summary>
public class BalancingBoardParser : IBalancingBoardParser
{
	[Inject]
	public IBalancingTilesFactory BalancingTilesFactory { get; set; }

	[Inject]
	public IBalancingBoardSettingsParser BalancingBoardSettingsParser { get; set; }

	[Inject]
	public IBalancingTilePropertiesGroupParser BalancingTilePropertiesGroupParser { get; set; }

	public BalancingBoardVO Parse(string fileName)
	{
		TextAsset asset = Resources.Load(fileName) as TextAsset;
		XElement root = XDocument.Parse(asset.text).Root;

		var board = new BalancingBoardVO();
		board.FileName = fileName;
		board.Width = XMLParseUtil.GetAttribute(root, "width", 0);
		board.Height = XMLParseUtil.GetAttribute(root, "height", 0);
		var totalArea = new BoardAreaVO { Right = board.Width, Bottom = board.Height };
		var subBoardAreas = new Dictionary<int, BoardAreaVO>();

		board.BalancingTileList = BalancingTilesFactory.ProduceTiles(ReadGrid(root.Element("tiles")), board.Width, board.Height);
		board.PredefinedPieceIds = ReadGrid(root.Element("pieces"));
		XElement properties = root.Element("tileProperties");
		board.BoardProperties = new BalancingBoardPropertiesVO
		{
			TilePropertiesList = BalancingTilePropertiesGroupParser.Parse(properties ?? new XElement("tileProperties"), totalArea, subBoardAreas)
		};
		board.BoardSettings = BalancingBoardSettingsParser.Parse(root, totalArea, subBoardAreas);
		board.PieceFillCategories = root.Elements("categories").Elements("category").Select(category => new BalancingPieceFillCategoryVO
		{
			Id = XMLParseUtil.GetAttribute(category, "id", -1),
			PieceIdList = XMLParseUtil.GetList<int>(category, "pieces")
		}).ToList();
		return board;
	}

	/// <summary>
	/// The numbers of a grid element, separated by commas and line breaks; none for an absent element.
	/// </summary>
	private static List<int> ReadGrid(XElement source)
	{
		if (source == null)
		{
			return new List<int>();
		}
		return source.Value.Split(new[] { ',', '\n', '\r', ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
	}
}
