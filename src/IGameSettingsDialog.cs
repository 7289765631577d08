/*
 * Declares the in-game settings dialog. Setters fill its texts and the music and sound toggles.
 * The music, sound, Facebook and return-to-map UI handlers each pair with a Signal of the same
 * purpose. A close button signal and a Facebook button visibility flag complete it.
 */
using strange.extensions.signal.impl;

public interface IGameSettingsDialog
{
	bool FacebookButtonVisible { get; set; }
	Signal CloseButtonClickedSignal { get; }
	Signal ConnectFacebookSignal { get; }
	Signal ReturnToMapSignal { get; }
	Signal<bool> MusicValueChangedSignal { get; }
	Signal<bool> SoundValueChangedSignal { get; }

	void SetTitleText(string text);
	void SetConnectText(string text);
	void SetMusicOn(bool value);
	void SetSoundOn(bool value);

	void OnMusicValueChanged(bool value);
	void OnSoundValueChanged(bool value);
	void ConnectToFacebook();
	void ReturnToMap();

	void Close();
}
