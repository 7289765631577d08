/*
 * Reads the settings child of the board's root into moves, fill, stacks and goals. The fill parser
 * gets an empty fill element when none is present, and the goal parser gets the settings element
 * itself, not the root.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Belnorio.Shared.Util.Parse;

/// <summary>
/// Reads a board's settings element: the moves, the fill, the level's own piece stacks and its goals.
/// </summary>
public class BalancingBoardSettingsParser : IBalancingBoardSettingsParser
{
	[Inject]
	public IBalancingBoardFillSettingsParser BalancingBoardFillSettingsParser { get; set; }

	[Inject]
	public IBalancingBoardGoalSettingsParser BalancingBoardGoalSettingsParser { get; set; }

	public BalancingBoardSettingsVO Parse(XElement rootElement, BoardAreaVO boardTotalAreaVo, Dictionary<int, BoardAreaVO> subBoardAreas)
	{
		XElement settings = rootElement.Element("settings");
		// Moves default to 0, and a stack without an id gets -1; with no stacks element the stack
		// list is empty.
		return new BalancingBoardSettingsVO
		{
			Moves = XMLParseUtil.GetAttribute(settings, "moves", 0),
			FillSettings = BalancingBoardFillSettingsParser.ParseFillSettings(settings.Element("fill") ?? new XElement("fill"), boardTotalAreaVo, subBoardAreas),
			PieceStacks = settings.Elements("stacks").Elements("stack").Select(stack => new BalancingPieceStackVO
			{
				Id = XMLParseUtil.GetAttribute(stack, "id", -1),
				PieceIdList = XMLParseUtil.GetList<int>(stack, "pieces")
			}).ToList(),
			GoalSettings = BalancingBoardGoalSettingsParser.Parse(settings, boardTotalAreaVo, subBoardAreas)
		};
	}
}
