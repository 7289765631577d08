/*
 * Decides whether finishing the current level overtook a friend and, if so, opens the friend
 * update dialog. Execute reads the level's new and previous scores from the game state model and
 * asks GetScoreForFriend for each friend's score on that level. It stops at the first friend that
 * qualifies, then fills a FriendUpdateDialogVO with both players' names, ids and scores and
 * dispatches it through OpenDialogSignal.
 */
using UnityEngine;
using strange.extensions.command.impl;

using Com.ElroRia.CasualUI;

using Pz.Protobuf.Raw.Client.Puzzlercore.Friends.Fetchpublicplayerinfo;

public class FriendUpdateCheckBeatenCommand : Command {

	[Inject]
	public IFriendsModel FriendsModel { get; set; }
	
	[Inject]
	public GameStateModel GameStateModel { get; set; }
	
	[Inject]
	public IFacebookUserModel FacebookUserModel { get; set; }
	
	[Inject]
	public OpenDialogSignal OpenDialogSignal { get; set; }

	public override void Execute() {
		int levelOrdinal = this.GameStateModel.CurrentLevelOrdinal;
		int playerScore = this.GameStateModel.GetScoreForLevel(levelOrdinal);
		int previousPlayerScore = this.GameStateModel.GetPreviousScoreForLevel(levelOrdinal);
		int friendScore = 0;

		PublicPlayerInfo friendBeaten = null;
		FriendEventType eventType = FriendEventType.Beaten;

		foreach(PublicPlayerInfo friend in FriendsModel.Friends) {

			// previous score exists
			// friend played this level
			// my score beat friend's, previous score didn't

			friendScore = GetScoreForFriend(friend, levelOrdinal);

			// Example: previous 100, friend 150 and new 200 qualifies, since 150 < 200 and 100 <
			// 150. A friend at 80 fails because the old score already beat them. A friend score of
			// -1 means the friend has no state for this level.
			if(previousPlayerScore != 0 && friendScore != -1 && friendScore < playerScore && previousPlayerScore < friendScore) {
				friendBeaten = friend;
				eventType = FriendEventType.Beaten;
				break;
			}
		}

		if(friendBeaten != null || eventType == FriendEventType.First) {
			FriendUpdateDialogVO vo = new FriendUpdateDialogVO();

			// Beat
			FacebookUser friendAppUser = friendBeaten != null ? FacebookUserModel.GetAppFriendById(friendBeaten.Credentials.PlatformUserId) : null;

			vo.EventType         = eventType;
			vo.LevelNumber       = levelOrdinal;

			vo.PlayerFacebookId  = FacebookUserModel.PlatformUserId;
			vo.PlayerName        = FacebookUserModel.PlatformPlayerFirstName;
			vo.PlayerScore       = playerScore;
					
			vo.FriendFacebookId  = friendAppUser != null ? friendAppUser.Id : string.Empty;
			vo.FriendName        = friendAppUser != null ? friendAppUser.FirstName : string.Empty;
			// After the break, friendScore still holds the beaten friend's score.
			vo.FriendScore       = friendScore;

			// Dispatch Dialog
			OpenDialogSignal.Dispatch(new OpenDialogVO(UIDialogConstants.FRIEND_UPDATE, vo, true));
		}
	}

	private int GetScoreForFriend(PublicPlayerInfo player, int levelOrdinal) {
		// Get Friend's score
		foreach(Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate.LevelState friendState in player.LevelData) {
			// The first state with a matching ordinal wins.
			if(friendState.Ordinal == levelOrdinal) {
				return (int)friendState.Score;
			}
		}
		// friend didn't play this level
		return -1;
	}
}
