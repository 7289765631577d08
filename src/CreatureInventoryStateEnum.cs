/// <summary>
/// Inventory states of a creature; Normal is the zero default value.
/// </summary>
public enum CreatureInventoryStateEnum
{
	Normal,
	Unavailable,
	Locked,
	Offer
}
