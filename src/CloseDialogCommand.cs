using Com.ElroRia.CasualUI;
using strange.extensions.command.impl;

/// <summary>
/// Closes a dialog's window through the UI manager.
/// </summary>
public class CloseDialogCommand : Command
{
	[Inject]
	public CloseDialogVO CloseDialogVO { get; set; }

	public override void Execute()
	{
		CasualUIManager.Instance.DestroyWindow(CloseDialogVO.DialogName);
	}
}
