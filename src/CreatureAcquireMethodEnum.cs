/// <summary>
/// How a creature was acquired; none is the zero default value.
/// </summary>
public enum CreatureAcquireMethodEnum
{
	none,
	purchaseOffer
}
