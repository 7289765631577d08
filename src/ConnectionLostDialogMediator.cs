using com.elroria.cyleNor;
using Com.ElroRia.CasualUI;
using strange.extensions.mediation.impl;

/// <summary>
/// Closes the connection-lost dialog on its close button. Reconnect closes it too, connects to the server again and
/// opens again the dialog that was open when the connection failed, so that its request can be made once more.
/// </summary>
public class ConnectionLostDialogMediator : Mediator
{
	[Inject]
	public IConnectionLostDialog View { get; set; }

	[Inject]
	public OpenDialogSignal OpenDialogSignal { get; set; }

	[Inject]
	public CloseDialogSignal CloseDialogSignal { get; set; }

	[Inject]
	public ReconnectServerSignal ReconnectServerSignal { get; set; }

	public override void OnRegister()
	{
		View.UICloseDialogSignal.AddListener(OnCloseDialog);
		View.UIReconnectSignal.AddListener(OnReconnect);
		CyleNor.Log("ConnectionLostDialogMediator registered", LogMessageType.UI);
	}

	public override void OnRemove()
	{
		View.UICloseDialogSignal.RemoveListener(OnCloseDialog);
		View.UIReconnectSignal.RemoveListener(OnReconnect);
		CyleNor.Log("ConnectionLostDialogMediator removed", LogMessageType.UI);
	}

	private void OnCloseDialog()
	{
		CloseDialogSignal.Dispatch(new CloseDialogVO(UIDialogConstants.NO_SERVER_CONNECTION));
	}

	private void OnReconnect()
	{
		ConnectionLostVO vo = CasualUIManager.Instance.GetProperties<ConnectionLostVO>(UIDialogConstants.NO_SERVER_CONNECTION);
		OnCloseDialog();
		ReconnectServerSignal.Dispatch();
		if (vo != null && vo.BusyDialogVo != null) OpenDialogSignal.Dispatch(vo.BusyDialogVo);
	}
}
