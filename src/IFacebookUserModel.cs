/*
 * Declares the player's Facebook profile: platform ids including a previous one, names, and raw
 * info applied through SetUserInformation. Friends are split into all, in-game and invitable
 * collections, and GetCollectionWithType picks one of them by FriendCollectionType. Reset and
 * IsFacebookUser cover clearing and checking this state.
 */
using System.Collections.Generic;
using Com.Elroria.Shared.Generated.VO;

public interface IFacebookUserModel
{
	UserInfoFacebookDataVO UserInfoFacebookDataVo { get; set; }

	string PlatformUserId { get; set; }
	string PreviousPlatformUserId { get; set; }
	string PlatformPlayerName { get; set; }
	string PlatformPlayerFirstName { get; set; }
	string PlatformPlayerLastName { get; set; }

	List<string> IngameFriendIds { get; }
	FacebookUserCollection AllFriends { get; set; }
	FacebookUserCollection IngameFriends { get; set; }
	FacebookUserCollection InvitableFriends { get; set; }

	FacebookUserCollection GetCollectionWithType(FriendCollectionType type);
	FacebookUser GetAppFriendById(string id);

	void SetUserInformation(Dictionary<string, object> info);
	void Reset();

	bool IsFacebookUser { get; }
}
