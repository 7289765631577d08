using Com.ElroRia.CasualUI;
using strange.extensions.command.impl;

/// <summary>
/// Opens a dialog's window through the UI manager.
/// </summary>
public class OpenDialogCommand : Command
{
	[Inject]
	public OpenDialogVO OpenDialogVO { get; set; }

	public override void Execute()
	{
		CasualUIManager.Instance.CreateWindowFromDescriptor(OpenDialogVO);
	}
}
