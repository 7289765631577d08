/*
 * Handles a failed creature upgrade by raising the creature evolution error and opening the
 * no-server-connection dialog.
 */
using Com.ElroRia.CasualUI;
using strange.extensions.command.impl;

public class UpgradeCreatureResponseHandlerCommand : IFailResponse
{
    public UpgradeCreatureResponseHandlerCommand()
    {
    }

    [Inject]
    public OpenDialogSignal OpenDialogSignal { get; set; }
    
    [Inject]
    public CreatureEvolvedErrorSignal CreatureEvolvedErrorSignal { get; set; }

    [Inject]
    public LocksUpdatedSignal LocksUpdatedSignal { get; set; }



    public void OnFail(string failReason = "")
    {
        // The error signal is dispatched before the dialog opens.
        CreatureEvolvedErrorSignal.Dispatch();
        OpenDialogSignal.Dispatch(new OpenDialogVO(UIDialogConstants.NO_SERVER_CONNECTION));
    }
}
