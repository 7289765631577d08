/// <summary>
/// A creature's evolution level (0 first) and the XP its evolution needs.
/// </summary>
public class BalancingCreatureLevelVO
{
	public int Level { get; set; }
	public int XpRequired { get; set; }
}
