/// <summary>
/// The balancing of a friend gate: the episode it closes, whose id it has (OrdinalId).
/// </summary>
public class BalancingFriendGateVO
{
	public BalancingEpisodeVO Episode { get; set; }
	public int OrdinalId { get; set; }
}
