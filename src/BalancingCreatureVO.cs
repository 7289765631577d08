/// <summary>
/// One creature from the creature balancing: its id and the id of the creature it upgrades to.
/// </summary>
public class BalancingCreatureVO
{
	public string Id { get; set; }
	public string UpgradeId { get; set; }
}
