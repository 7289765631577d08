/// <summary>
/// A Facebook user: the player or one of the player's friends.
/// </summary>
public class FacebookUser
{
	public string Id { get; set; }

	public string FirstName { get; set; }
}
