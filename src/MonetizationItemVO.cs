/// <summary>
/// An item of the monetization balancing, known by its id.
/// </summary>
public class MonetizationItemVO
{
	public int Id { get; set; }
}
