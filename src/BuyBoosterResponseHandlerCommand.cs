/*
 * Handles a failed booster purchase by opening the no-server-connection dialog, wrapping the
 * booster purchase dialog's settings so that dialog can be reopened from it.
 */
using strange.extensions.command.impl;
using Com.ElroRia.CasualUI;

public class BuyBoosterResponseHandlerCommand : IFailResponse
{
    public BuyBoosterResponseHandlerCommand()
    {
    }

    [Inject]
    public OpenDialogSignal OpenDialogSignal { get; set; }

    public void OnFail(string failReason = "")
    {

        // The stored booster purchase dialog settings are passed into ConnectionLostVO.
        OpenDialogVO busyConnectionDialogVo = CasualUIManager.Instance.Properties.GetOpenDialogVo(UIDialogConstants.BOOSTER_PURCHASE);
        OpenDialogSignal.Dispatch(new OpenDialogVO(UIDialogConstants.NO_SERVER_CONNECTION, new ConnectionLostVO(busyConnectionDialogVo), true));
    }
}
