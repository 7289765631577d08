/*
 * Loads a definitions XML from Resources and fills one definitions value section by section. Each
 * list holds the child elements of one wrapper element under the root, in document order, and a
 * missing wrapper gives an empty list. Pieces and shapes have their own readers. Switch feedback
 * categories go through the injected parser, which must be set before Parse runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Belnorio.Shared.Util.Parse;
using UnityEngine;

/// <summary>
/// Reads the pieces, piece stacks, attached lockers, shapes, combos and switch feedback categories of a
/// definitions resource.
/// </summary>
public class BalancingDefinitionsParser : IBalancingDefinitionsParser
{
	[Inject]
	public IBalancingSwitchFeedbackCategoryParser BalancingSwitchFeedbackCategoryParser { get; set; }

	public BalancingDefinitionsVO Parse(string fileName)
	{
		TextAsset asset = Resources.Load(fileName) as TextAsset;
		XElement root = XDocument.Parse(asset.text).Root;

		var result = new BalancingDefinitionsVO();
		// The effects, matches and targeting parsers read their own sections through Source, not
		// through the lists built below, so it must be set.
		result.Source = root;
		result.Pieces = root.Elements("pieces").Elements("piece").Select(ParsePiece).ToList();
		result.PieceStacks = root.Elements("pieceStacks").Elements("stack").Select(source => new BalancingPieceStackVO
		{
			Id = XMLParseUtil.GetAttribute<int>(source, "id", -1),
			PieceIdList = XMLParseUtil.GetList<int>(source, "pieces")
		}).ToList();
		result.PieceAttachedLockers = root.Elements("pieceAttachedLockers").Elements("locker").Select(source => new BalancingPieceAttachedLockerVO
		{
			Id = XMLParseUtil.GetAttribute<int>(source, "id", -1)
		}).ToList();
		result.Shapes = root.Elements("shapes").Elements("shape").Select(ParseShape).ToList();
		result.Combos = root.Elements("combos").Elements("combo").Select(source => new BalancingDefinitionsComboVO
		{
			PieceGroup1 = XMLParseUtil.GetAttribute(source, "group1", PieceGroupEnum.None),
			PieceGroup2 = XMLParseUtil.GetAttribute(source, "group2", PieceGroupEnum.None),
			ActivationEffectId = XMLParseUtil.GetAttribute<string>(source, "effect", null)
		}).ToList();
		// Categories keep document order; nothing here sorts them by Priority.
		result.SwitchFeedbackCategories = root.Elements("switchFeedbackCategories").Elements("category")
			.Select(BalancingSwitchFeedbackCategoryParser.Parse).ToList();
		return result;
	}

	private static BalancingPieceVO ParsePiece(XElement source)
	{
		return new BalancingPieceVO
		{
			Id = XMLParseUtil.GetAttribute<int>(source, "id", -1),
			PieceType = XMLParseUtil.GetAttribute(source, "type", PieceTypeEnum.RegularPiece),
			Group = XMLParseUtil.GetAttribute(source, "group", PieceGroupEnum.None),
			Color = XMLParseUtil.GetAttribute(source, "color", PieceColorEnum.None),
			PowerPieceType = XMLParseUtil.GetAttribute(source, "power", PowerPieceTypeEnum.None),
			Skin = XMLParseUtil.GetAttribute<string>(source, "skin", null),
			Destructible = XMLParseUtil.GetAttribute(source, "destructible", true),
			AffectedByGravity = XMLParseUtil.GetAttribute(source, "gravity", true)
		};
	}

	/// <summary>
	/// The pattern lists the shape's rows, separated by commas; an X marks a cell of the shape.
	/// </summary>
	private static BalancingDefinitionsShapeVO ParseShape(XElement source)
	{
		var points = new List<Point>();
		// The pattern comes back as one string per row, top row first, and rows may differ in
		// length.
		List<string> rows = XMLParseUtil.GetList<string>(source, "pattern");
		for (int row = 0; row < rows.Count; row++)
		{
			for (int column = 0; column < rows[row].Length; column++)
			{
				if (rows[row][column] == 'X')
				{
					// Points are (column, row): a pattern "XX,.X" gives (0,0), (1,0) and (1,1).
					// Any character other than an uppercase X leaves its cell out, and a pattern
					// with no X gives a shape with no points.
					points.Add(new Point(column, row));
				}
			}
		}
		return new BalancingDefinitionsShapeVO { Id = XMLParseUtil.GetAttribute<string>(source, "id", null), Points = points };
	}
}
