/*
 * Clears background dimming, opens the last-hurray floater for one second, and keeps the command
 * alive until the floater closes.
 */
using BoardBootstrap.UnityHelper;
using Com.ElroRia.CasualUI;
using strange.extensions.command.impl;

public class ShowLastHurrayFloaterCommand : Command
{
    [Inject]
    public OpenDialogSignal OpenDialogSignal { get; set; }

    public override void Execute()
    {
        BoardBackgroundDimming.SetDimming(false, false);
        OpenDialogSignal.Dispatch(
                new OpenDialogVO(UIDialogConstants.LAST_HURRAY_FLOATER,
                new FloaterVO { descriptionVO = UIDialogConstants.LAST_HURRAY_FLOATER, text = "Littleisious!", OnClose = OnFloaterClosed,duration = 1.0f },
                true));
        // Retain holds the command open after Execute returns, and OnFloaterClosed releases it.
        Retain();
    }

    private void OnFloaterClosed()
    {
        Release();
    }
}
