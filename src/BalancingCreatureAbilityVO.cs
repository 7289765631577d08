/// <summary>
/// A creature's ability and how many targets it hits.
/// </summary>
public class BalancingCreatureAbilityVO
{
	public CreatureAbilityEnum AbilityType { get; set; }
	public int TargetCount { get; set; }
}
