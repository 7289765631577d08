/// <summary>
/// Kinds of Facebook request, from profile URL and friends to token checks.
/// </summary>
public enum FacebookRequestType
	{
		UserProfileUrl,
		AppUsers,
		InvitableFriends,
		MoreFriends,
		ShareStory,
		UserInformation,
		AccessTokenValid
	}
