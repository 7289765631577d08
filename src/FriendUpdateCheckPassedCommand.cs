/*
 * Shows a Passed friend update dialog when a level is completed for the first time and the player
 * is now exactly one completed level ahead of some friend. Execute checks the previous score for
 * the current level and scans FriendsModel.Friends for the first friend whose level-state count is
 * one below the player's completed-level count. It then dispatches a FriendUpdateDialogVO carrying
 * names and ids but no scores.
 */
using UnityEngine;
using strange.extensions.command.impl;

using Com.ElroRia.CasualUI;

using Pz.Protobuf.Raw.Client.Puzzlercore.Friends.Fetchpublicplayerinfo;

public class FriendUpdateCheckPassedCommand : Command {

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
		Com.Elroria.Echaplatformserver.Protobuf.Gamestate.GameState currentGameState = this.GameStateModel.CurrentGameState;

		int previousPlayerScore = this.GameStateModel.GetPreviousScoreForLevel(levelOrdinal);

		PublicPlayerInfo friendPassShown = null;
		FriendEventType eventType = FriendEventType.Beaten;

		// A zero previous score means no earlier result, so a level that was already scored never
		// triggers this.
		if(previousPlayerScore == 0) {	
			foreach(PublicPlayerInfo friend in FriendsModel.Friends) {
				
				// previous score doesn't exist
				// player has completed one level more than friend

				if(currentGameState.CompletedLevels.Count == friend.LevelData.Count + 1) {
					friendPassShown = friend;
					eventType = FriendEventType.Passed;
					break;
				}
			}
		}
		// Pass
		if(friendPassShown != null) {
			FriendUpdateDialogVO vo = new FriendUpdateDialogVO();

			FacebookUser friendAppUser = FacebookUserModel.GetAppFriendById(friendPassShown.Credentials.PlatformUserId);

			vo.EventType         = eventType;
			vo.LevelNumber       = levelOrdinal;

			vo.PlayerFacebookId  = FacebookUserModel.PlatformUserId;
			vo.PlayerName        = FacebookUserModel.PlatformPlayerFirstName;

			vo.FriendFacebookId  = friendAppUser != null ? friendAppUser.Id : string.Empty;
			vo.FriendName        = friendAppUser != null ? friendAppUser.FirstName : string.Empty;

			// Dispatch Dialog
			OpenDialogSignal.Dispatch(new OpenDialogVO(UIDialogConstants.FRIEND_UPDATE, vo, true));
		}
	}
}
