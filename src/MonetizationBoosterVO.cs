/// <summary>
/// A booster of the monetization balancing, known by its id.
/// </summary>
public class MonetizationBoosterVO
{
	public int Id { get; set; }
}
