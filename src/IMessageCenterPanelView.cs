/*
 * Declares the message center panel: signals for its buttons and blocker, and setters for the
 * message list, status text, Facebook and offline flags. It also has an unread count update that
 * takes the connection state, and show and hide calls.
 */
using strange.extensions.signal.impl;
using System.Collections.Generic;

public interface IMessageCenterPanelView
{
	Signal MessageCenterClickedSignal { get; }
	Signal FriendsClickedSignal { get; }
	Signal SettingsClickedSignal { get; }
	Signal BlockerClickedSignal { get; }
	Signal AcceptAllButtonClickedSignal { get; }
	Signal ConnectClickedSignal { get; }

	List<MessageVO> Messages { set; }

	void UpdateUnreadMessagesCount(int value, bool isFbConnected);
	bool IsFacebookConnected { set; }
	bool IsOffline { set; }

	string StatusText { set; }

	void HidePanel();
	void ShowPanel();
}
