/// <summary>
/// One fill entry: what to place, its weight among the entries of its list, and the most of it on a board
/// (0: no limit).
/// </summary>
public class BalancingFillSettingsVO : IBalancingFillSettingsVO
{
	public int FillObject { get; set; }
	public int Probability { get; set; }
	public int MinAmount { get; set; }
	public int MaxAmount { get; set; }
}
