/// <summary>
/// One row of a level's high score list: a friend and the friend's score.
/// </summary>
public class HighScoreListItemVO
{
	public string PlatformUserId { get; set; }
	public uint Score { get; set; }
}
