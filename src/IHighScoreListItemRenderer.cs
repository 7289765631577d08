/*
 * Declares a high score row that receives an image service, raises invite and send-life signals
 * carrying its item, and can refresh the visibility of an invite heart object.
 */
using UnityEngine;

using strange.extensions.signal.impl;

public interface IHighScoreListItemRenderer
{
	IFacebookImageService FacebookImageService { set; }
	Signal<HighScoreListItemVO> InviteFriendsButtonClickedSignal { get; }
	Signal<HighScoreListItemVO> SendLifeButtonClickedSignal { get; }

	void UpdateInviteHeartObjectVisibility();
}
