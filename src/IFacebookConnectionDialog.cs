/*
 * Declares a dialog configured only through setters: four button callbacks, the title, description
 * and button texts, and a FacebookConnectionState.
 */
using UnityEngine.Events;

public interface IFacebookConnectionDialog
{
	UnityAction OnCloseButton { set; }
	UnityAction OnReconnectButton { set; }
	UnityAction OnRetryButton { set; }
	UnityAction OnConfirmButton { set; }
	
	string Title { set; }
	string Description { set; }
	string ButtonText { set; }

	FacebookConnectionState State { set; }
}
