/// <summary>
/// An end-of-level sale bundle of the monetization balancing, known by its id.
/// </summary>
public class MonetizationBundleVO
{
	public int Id { get; set; }
}
