/*
 * Declares a high score view fed through setters with texts, the score list, the login flag and
 * the highest score, and raising Facebook connect and invite signals.
 */
using strange.extensions.mediation.api;
using System.Collections.Generic;

using strange.extensions.signal.impl;

public interface IHighScoresView : IView
{
	string HighScoresText { set; }
	string InviteFriendsButtonText { set; }
	List<HighScoreListItemVO> HighScores { set; }

	Signal FacebookConnectSignal { get; }
	Signal InviteFriendsButtonClickedSignal { get; }

	bool IsFBLoggedIn { set; }

	void SetHighestHighScore(HighScoreListItemVO highScoreListItemVo);
}
