/// <summary>
/// What a board is built from: the level's board balancing.
/// </summary>
public class BoardSettingsVO
{
	public BalancingBoardVO BalancingBoardVo { get; set; }
}
