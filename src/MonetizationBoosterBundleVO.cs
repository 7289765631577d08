/// <summary>
/// A bundle of the monetization balancing that sells the booster of the given id.
/// </summary>
public class MonetizationBoosterBundleVO
{
	public int BoosterId { get; set; }
}
