using Com.ElroRia.CasualUI;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using TMPro;
using UnityEngine;

/// <summary>
/// Dialog view telling that the server can't be reached; the close button and the window's Reconnect action are
/// re-dispatched as signals, so the mediator decides what close and reconnect do.
/// </summary>
public class ConnectionLostDialog : View, IWindowListener, IConnectionLostDialog
{
	public const string ReconnectButtonId = "Reconnect";

	public enum ErrorType
	{
		NoServerConnection
	}

	[SerializeField]
	private TextMeshProUGUI _description;

	private IWindow _window;
	private readonly Signal _closeButtonClickedSignal = new Signal();
	private readonly Signal _reconnectButtonClickedSignal = new Signal();

	public ErrorType Type { get; set; }

	public void UICloseDialog()
	{
		_closeButtonClickedSignal.Dispatch();
	}

	public void UIReconnect()
	{
		_reconnectButtonClickedSignal.Dispatch();
	}

	public Signal UICloseDialogSignal
	{
		get { return _closeButtonClickedSignal; }
	}

	public Signal UIReconnectSignal
	{
		get { return _reconnectButtonClickedSignal; }
	}

	public void OnAttachToWindow(IWindow window)
	{
		_window = window;
		_window.CloseButton.Listener = UICloseDialog;
		IActionButton reconnect = _window.GetAction<IActionButton>(ReconnectButtonId);
		reconnect.Listener = UIReconnect;
		reconnect.Text = Localize.Text("connection_lost_dialog_reconnect");
		_window.Title = Localize.Text("connection_lost_dialog_title");
		_description.text = Localize.Text("connection_lost_dialog_desc");
	}

	public void OnWindowVisibilityChanged(bool visible)
	{
	}

	public void OnCloseWindow()
	{
	}

	public void OnAnimationEvent(string eventText)
	{
	}
}
