/// <summary>
/// One creature from the creature balancing: its id, the id of the creature it upgrades to (its next evolution
/// level), its name, color, level and primary ability.
/// </summary>
public class BalancingCreatureVO
{
	public string Id { get; set; }
	public string UpgradeId { get; set; }
	public string Name { get; set; }
	public PieceColorEnum Color { get; set; }
	public BalancingCreatureLevelVO Level { get; set; }
	public BalancingCreatureAbilityVO PrimaryAbility { get; set; }
}
