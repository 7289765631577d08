/// <summary>
/// A creature the player owns.
/// </summary>
public class CreatureVO
{
	public BalancingCreatureVO BalancingCreature { get; set; }
}
