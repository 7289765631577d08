/*
 * Declares the Facebook Graph calls. Each query reports through a callback rather than a return
 * value. Friend lists arrive as FacebookUserCollection, with three at once for GetAllFriends.
 * Token validity arrives as a bool and a profile URL as a string. Requests sent to a set of user
 * ids report an FBAppRequestResultVO. The required read and publish permission lists are exposed
 * as properties, and ShareStory is the only call with no callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Events;

public interface IFacebookGraphApiService
{
	void GetInvitableFriends(Action<FacebookUserCollection> callback);
	void GetAppFriends(Action<FacebookUserCollection> callback);
	void GetAllFriends(Action<FacebookUserCollection, FacebookUserCollection, FacebookUserCollection> callback);

	List<string> RequiredReadPermissions { get; }
	List<string> RequiredPublishPermissions { get; }

	void IsAccessTokenValid(Action<bool> callback);

	void GetUserInformation(Action callback);
	void GetProfileUrl(string id, Action<string> callback);

	void AskForLife(string[] id, Action<FBAppRequestResultVO> callback);
	void AskForFriendGate(string[] id, Action<FBAppRequestResultVO> callback);
	void InviteFriends(string[] id, Action<FBAppRequestResultVO> callback);

	void SendLife(string[] id, Action<FBAppRequestResultVO> callback);
	void ShareStory(string path, string graphObjectName, OpenGraphObjectVO openGraphObjectVo, bool explicitSharing, Dictionary<string, object> param);
}
