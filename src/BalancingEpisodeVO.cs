/// <summary>
/// One episode of the level map: its background bundle.
/// </summary>
public class BalancingEpisodeVO
{
	public string BackgroundName { get; set; }
}
