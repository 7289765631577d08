/*
 * Holds the logged-in player's Facebook id, names and three friend lists. SetUserInformation fills
 * the player fields from a user record, and Reset clears everything. The id list and the lookup by
 * id read only the in-game list, and they return an empty list or null instead of throwing when
 * that list is unset.
 */
using System.Collections.Generic;
using Com.Elroria.Shared.Generated.VO;

/// <summary>
/// The player's Facebook identity and friends.
/// </summary>
public class FacebookUserModel : IFacebookUserModel
{
	public UserInfoFacebookDataVO UserInfoFacebookDataVo { get; set; }

	public string PlatformUserId { get; set; }
	public string PreviousPlatformUserId { get; set; }
	public string PlatformPlayerName { get; set; }
	public string PlatformPlayerFirstName { get; set; }
	public string PlatformPlayerLastName { get; set; }

	public FacebookUserCollection AllFriends { get; set; }
	public FacebookUserCollection IngameFriends { get; set; }
	public FacebookUserCollection InvitableFriends { get; set; }

	public List<string> IngameFriendIds
	{
		get
		{
			var ids = new List<string>();
			// With no in-game list, the result is an empty list, never null.
			if (IngameFriends != null)
			{
				foreach (var friend in IngameFriends)
				{
					ids.Add(friend.Id);
				}
			}
			return ids;
		}
	}

	public bool IsFacebookUser
	{
		// A null or empty id means the player is not logged in, so after Reset this is false.
		get { return !string.IsNullOrEmpty(PlatformUserId); }
	}

	public FacebookUserCollection GetCollectionWithType(FriendCollectionType type)
	{
		switch (type)
		{
			case FriendCollectionType.All:
				return AllFriends;
			case FriendCollectionType.Ingame:
				return IngameFriends;
			case FriendCollectionType.Invitables:
				return InvitableFriends;
			default:
				return null;
		}
	}

	public FacebookUser GetAppFriendById(string id)
	{
		// Returns the first match, so with duplicate ids the earlier entry wins.
		return IngameFriends != null ? IngameFriends.Find(friend => friend.Id == id) : null;
	}

	/// <summary>
	/// Takes the fields of a Facebook user record: id, name, first_name, last_name.
	/// </summary>
	public void SetUserInformation(Dictionary<string, object> info)
	{
		object value;
		// A missing key leaves its field unchanged, and a value that is not a string makes the
		// cast throw.
		if (info.TryGetValue("id", out value)) PlatformUserId = (string)value;
		if (info.TryGetValue("name", out value)) PlatformPlayerName = (string)value;
		if (info.TryGetValue("first_name", out value)) PlatformPlayerFirstName = (string)value;
		if (info.TryGetValue("last_name", out value)) PlatformPlayerLastName = (string)value;
	}

	public void Reset()
	{
		UserInfoFacebookDataVo = null;
		PlatformUserId = null;
		PlatformPlayerName = null;
		PlatformPlayerFirstName = null;
		PlatformPlayerLastName = null;
		AllFriends = null;
		IngameFriends = null;
		InvitableFriends = null;
	}
}
