/*
 * Declares the map settings view. Text setters fill its labels, and three of them combine a text
 * with a user id, device id or version. Toggle setters set music and sound. Each On handler has a
 * matching Signal for Facebook, music, sound, terms of use, privacy policy and support.
 */
using strange.extensions.signal.impl;

public interface ILevelMapSettingsView
{
	Signal FacebookTouchedSignal { get; }

	Signal<bool> MusicValueChangedSignal { get; }
	Signal<bool> SoundValueChangedSignal { get; }
	Signal OpenTermsOfUseSignal { get; }
	Signal OpenPrivacyPolicySignal { get; }
	Signal OpenSupportSignal { get; }

	void SetTitleText(string text);
	void SetFacebookText(string text);
	void SetTermsOfUseText(string text);
	void SetPrivacyPolicyText(string text);
	void SetSupportText(string text);
	void SetLocalizeUserIdText(string text, string userId);
	void SetLocalizeDeviceIdText(string text, string deviceId);
	void SetLocalizeVersionText(string text, string version);

	void SetMusicToggleOn(bool value);
	void SetSoundToggleOn(bool value);

	void OnMusicValueChanged(bool value);
	void OnSoundValueChanged(bool value);
	void OnFacebookTouched();
	void OnOpenTermsOfUse();
	void OnOpenPrivacyPolicy();
	void OnOpenSupport();
}
