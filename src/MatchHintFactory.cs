/*
 * Turns hint search results into switch-hint objects. A match hint is marked special when its
 * activation effect is the merge-pieces effect or the highest passed level is below a configured
 * level. Combo hints are always special.
 */
using mergerPlay.Scripts.Balancing;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This factory produces <see cref="BoardSwitchHintVO"/> instances.
/// Factory is used through IoC.
/// </summary>
public class MatchHintFactory : IMatchHintFactory
{

	public MatchHintFactory()
	{
	}

	[Inject]
	public BoardBalancingModel BoardBalancingModel { get; set; }

	[Inject]
	public BalancingGameSettingsModel BalancingGameSettingsModel { get; set; }

	public BoardSwitchHintVO ProduceSwitchHintFromMatchHintTestResult(MatchHintTestResult value, int maxPassedLevel)
	{
		var effectSettings = BoardBalancingModel.GetEffectSettingsById(value.ActivationEffectId);
		// The setting defaults to 0. For example, with the setting at 5 and maxPassedLevel at 3,
		// every match hint is special; at level 5 or above, only merge hints are.
		var specialHintMaxLevel = BalancingGameSettingsModel.GetIntProperty("special_hint_permanent_usage_max_level", 0);
		return new BoardSwitchHintVO ()
		{
			SpecialHint = (effectSettings.EffectName == "mergePiecesEffect") || maxPassedLevel < specialHintMaxLevel,
			MatchPointList = value.MatchPointList,
			NeighbourPointToShapeMatch = value.NeighbourPointToShapeMatch,
			TargetSwitchPosition = value.TargetSwitchPosition,
		};
	}

	public BoardSwitchHintVO ProduceSwitchHintFromComboHintTestResult(ComboHintTestResult value)
	{
		// The two combo pieces make up the match list. The first piece is the neighbour point and
		// the second is the switch target.
		return new BoardSwitchHintVO ()
		{
			SpecialHint = true,
			MatchPointList = new List<Point>() { value.PiecePosition1, value.PiecePosition2  },
			NeighbourPointToShapeMatch = value.PiecePosition1,
			TargetSwitchPosition = value.PiecePosition2
		};
	}
}
