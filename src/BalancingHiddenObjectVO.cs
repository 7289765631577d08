/// <summary>
/// Named by a parser or factory interface that no job reaches yet; no member is read.
/// </summary>
public class BalancingHiddenObjectVO
{
	public int Id { get; set; }
	public BoardHiddenObjectTypeEnum Type { get; set; }
}
