/*
 * Welcome screen part that takes connect and play click handlers, plus button and version-text
 * setters.
 */
using UnityEngine.Events;

public interface IWelcomeScreenSubview {
	UnityAction OnConnectClick { set; }
	UnityAction OnPlayClick { set; }
	void OnSetFacebookButton(bool isActive);
	void IsPlayButtonInteractable(bool value);
	void OnSetLanguageXmlVersion(string value);
}
