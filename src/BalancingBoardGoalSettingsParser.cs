using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Belnorio.Shared.Util.Parse;

/// <summary>
/// Reads a level's goals: each goal element (its type) with its collect objectives (the action, the amount and
/// the target's piece id, colour, flag or group).
/// </summary>
public class BalancingBoardGoalSettingsParser : IBalancingBoardGoalSettingsParser
{
	public BalancingBoardGoalSettingsVO Parse(XElement globalSettingsSource, BoardAreaVO boardTotalArea,
		Dictionary<int, BoardAreaVO> subBoardAreas)
	{
		return new BalancingBoardGoalSettingsVO
		{
			Goals = globalSettingsSource.Elements("goals").Elements("goal").Select(goal =>
				(BalancingBoardGoalVO) new BalancingCollectGoalVO
			{
				GoalType = XMLParseUtil.GetAttribute<string>(goal, "type", null),
				Parts = goal.Elements("collect").Select(part => new BalancingCollectGoalObjectiveVO
				{
					CollectAction = XMLParseUtil.GetAttribute(part, "action", CollectActionEnum.Match),
					CollectAmount = XMLParseUtil.GetAttribute(part, "amount", 0),
					CollectTarget = new BalancingCollectTargetVO
					{
						TargetPieceId = XMLParseUtil.GetAttribute(part, "piece", -1),
						TargetPieceColor = XMLParseUtil.GetAttribute(part, "color", PieceColorEnum.None),
						TargetPieceFlag = XMLParseUtil.GetAttribute(part, "flag", PieceFlagEnum.None),
						TargetPieceGroup = XMLParseUtil.GetAttribute(part, "group", PieceGroupEnum.None)
					}
				}).ToList()
			}).ToList()
		};
	}
}
