/*
 * Unity view for a permission dialog. When a window attaches it, it stores the window, sends the
 * window's close button to UICloseDialog, and fills the window title and its own description text
 * from localized keys. The button handlers only dispatch signals, and whatever reacts subscribes
 * through the two signal properties.
 */
using Com.ElroRia.CasualUI;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using TMPro;
using UnityEngine;
using UnityEngine.Events;

public class AndroidReadWritePermissionDialog : View, IWindowListener, IAndroidReadWritePermissionDialog
{
	public const string ReconnectButtonId = "Reconnect";

	[SerializeField]
	private TextMeshProUGUI _description;

	/// <summary>
	/// Null until OnAttachToWindow runs, so calling SetTitle before attachment throws a
	/// NullReferenceException.
	/// </summary>
	private IWindow _window;
	private readonly Signal _closeButtonClickedSignal = new Signal();
	private readonly Signal _reconnectButtonClickedSignal = new Signal();

	public void SetTitle(string text)
	{
		_window.Title = text;
	}

	public void SetDescription(string text)
	{
		_description.text = text;
	}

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
		SetTitle(Localize.Text("permissions_dialog_title"));
		SetDescription(Localize.Text("permissions_dialog_desc"));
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
