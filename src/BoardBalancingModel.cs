using System.Collections.Generic;

/// <summary>
/// Holds the gameplay definitions and the matchers, effects and target tests read against them, and the board
/// balancing of the level in play. Lookups return null for an unknown id.
/// </summary>
public class BoardBalancingModel
{
	public BalancingBoardVO BalancingBoard { get; set; }
	public BalancingDefinitionsVO BalancingBoardDefinitions { get; set; }
	public List<MatchTestBase> BalancingBoardMatchers { get; set; }
	public List<EffectSettingsBase> BalancingEffectSettings { get; set; }
	public List<TargetTestSettingsVO> BalancingTargetingSettings { get; set; }

	public BalancingPieceVO GetBalancingPieceById(int id)
	{
		return BalancingBoardDefinitions.Pieces.Find(piece => piece.Id == id);
	}

	public BalancingPieceStackVO GetPieceStackConfigurationById(int id)
	{
		return BalancingBoardDefinitions.PieceStacks.Find(stack => stack.Id == id);
	}

	public BalancingPieceAttachedLockerVO GetPieceAttachedLockerById(int id)
	{
		return BalancingBoardDefinitions.PieceAttachedLockers.Find(locker => locker.Id == id);
	}

	public EffectSettingsBase GetEffectSettingsById(string id)
	{
		return BalancingEffectSettings.Find(settings => settings.Id == id);
	}
}
