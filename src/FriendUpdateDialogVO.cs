using Com.ElroRia.CasualUI;

/// <summary>
/// Properties of the friend update dialog: which friend the player beat or passed, on which level, with the scores.
/// </summary>
public class FriendUpdateDialogVO : IUIPropertiesVO
{
	public FriendEventType EventType { get; set; }
	public int LevelNumber { get; set; }
	public string PlayerFacebookId { get; set; }
	public string PlayerName { get; set; }
	public int PlayerScore { get; set; }
	public string FriendFacebookId { get; set; }
	public string FriendName { get; set; }
	public int FriendScore { get; set; }

	public string OpenSound { get; set; }
	public string CloseSound { get; set; }
}
