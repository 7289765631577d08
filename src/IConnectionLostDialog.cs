/*
 * Declares a connection-lost dialog whose close and reconnect actions each have a matching Signal,
 * plus a settable error type.
 */
using strange.extensions.signal.impl;
using strange.extensions.mediation.api;

public interface IConnectionLostDialog : IView
{
	void UICloseDialog();
	void UIReconnect();
	ConnectionLostDialog.ErrorType Type { get; set; }

	Signal UICloseDialogSignal { get; }
	Signal UIReconnectSignal {get;}
}
