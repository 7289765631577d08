/// <summary>
/// A creature as the creature selection lists it: whether it can evolve and whether the board can use it.
/// </summary>
public class CreatureInventoryListItemVO
{
	public CreatureVO CreatureVo { get; set; }
	public bool CanEvolve { get; set; }
	public bool CanUse { get; set; }
}
