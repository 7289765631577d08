/*
 * Handles a failed lives request by opening the no-server-connection dialog, built around the
 * stored get-lives dialog settings.
 */
using strange.extensions.command.impl;
using Com.ElroRia.CasualUI;

public class GetLiveResponseHandlerCommand : IFailResponse
{
    public GetLiveResponseHandlerCommand()
    {
    }

    [Inject]
    public OpenDialogSignal OpenDialogSignal { get; set; }
    public void OnFail(string failReason = "")
    {
        // The get-lives dialog settings are wrapped in ConnectionLostVO and passed on with the
        // no-connection dialog.
        OpenDialogVO busyConnectionDialogVo = CasualUIManager.Instance.Properties.GetOpenDialogVo(UIDialogConstants.GET_LIVES);
        ConnectionLostVO connLostVo = new ConnectionLostVO(busyConnectionDialogVo);
        OpenDialogSignal.Dispatch(new OpenDialogVO(UIDialogConstants.NO_SERVER_CONNECTION, connLostVo, true));
    }
}
