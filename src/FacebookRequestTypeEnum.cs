/// <summary>
/// Kinds of Facebook requests, from profile URL lookup to access token validity.
/// </summary>
public enum FacebookRequestTypeEnum
{
	UserProfileUrl,
	AppUsers,
	InvitableFriends,
	MoreFriends,
	ShareStory,
	UserInformation,
	AccessTokenValid
}
