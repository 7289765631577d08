/// <summary>
/// Named by a parser or factory interface that no job reaches yet; no member is read.
/// </summary>
public class BoardHiddenObjectVO
{
	public BalancingHiddenObjectVO BalancingHiddenObjectVo { get; set; }
}
