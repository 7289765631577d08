/*
 * Turns the fill element's piece, flag and locker children into three lists of weighted entries,
 * one entry for each child, in document order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Belnorio.Shared.Util.Parse;

/// <summary>
/// Reads the fill of a board: the piece, flag and locker entries with their weights and limits.
/// </summary>
public class BalancingBoardFillSettingsParser : IBalancingBoardFillSettingsParser
{
	public BalancingBoardFillSettingsVO ParseFillSettings(XElement source, BoardAreaVO boardTotalArea, Dictionary<int, BoardAreaVO> subBoardAreas)
	{
		// Piece and locker ids are read as numbers; flag ids are read as names of PieceFlagEnum
		// and converted to their numbers.
		return new BalancingBoardFillSettingsVO
		{
			PieceFillList = ParseEntries(source, "piece", id => int.Parse(id)),
			FlagFillList = ParseEntries(source, "flag", id => (int) System.Enum.Parse<PieceFlagEnum>(id)),
			PieceAttachedLockerFillList = ParseEntries(source, "locker", id => int.Parse(id))
		};
	}

	private static List<IBalancingFillSettingsVO> ParseEntries(XElement source, string name, System.Func<string, int> fillObject)
	{
		return source.Elements(name).Select(entry => (IBalancingFillSettingsVO) new BalancingFillSettingsVO
		{
			// A missing probability counts as 1 and a missing min or max as 0; a name with no
			// matching child elements gives an empty list.
			FillObject = fillObject(XMLParseUtil.GetAttribute<string>(entry, "id", null)),
			Probability = XMLParseUtil.GetAttribute(entry, "probability", 1),
			MinAmount = XMLParseUtil.GetAttribute(entry, "min", 0),
			MaxAmount = XMLParseUtil.GetAttribute(entry, "max", 0)
		}).ToList();
	}
}
