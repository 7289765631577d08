/// <summary>
/// Creature rules: a creature can evolve when it has a next level and the star bank holds the XP it needs.
/// </summary>
public class CreatureHelper
{
	[Inject]
	public BalancingCreatureModel BalancingCreatureModel { get; set; }

	[Inject]
	public GameStateModel GameStateModel { get; set; }

	public bool CanCreatureEvolve(CreatureVO creatureVo)
	{
		BalancingCreatureVO nextLevel = BalancingCreatureModel.GetNextLevel(creatureVo.BalancingCreature);
		return nextLevel != null && GameStateModel.StarBankAvailableXP >= nextLevel.Level.XpRequired;
	}
}
