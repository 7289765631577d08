/*
 * Permission dialog view contract: close and reconnect handlers, plus the signals that mediators
 * subscribe to.
 */
using strange.extensions.mediation.api;
using strange.extensions.signal.impl;

public interface IAndroidReadWritePermissionDialog : IView
{
	void UICloseDialog();
	void UIReconnect();

	Signal UICloseDialogSignal { get; }
	Signal UIReconnectSignal { get; }
}
