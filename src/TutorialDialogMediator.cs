using Com.ElroRia.CasualUI;
using strange.extensions.mediation.impl;

/// <summary>
/// Tells the tutorial that the dialog's button was pressed, and closes the dialog when the tutorial hides it.
/// </summary>
public class TutorialDialogMediator : Mediator
{
	[Inject]
	public TutorialDialog View { get; set; }

	[Inject]
	public CloseDialogSignal CloseDialogSignal { get; set; }

	[Inject]
	public TutorialDialogButtonTriggeredSignal TutorialDialogButtonTriggeredSignal { get; set; }

	[Inject]
	public TutorialHideDialogTriggeredSignal TutorialHideDialogTriggeredSignal { get; set; }

	public override void OnRegister()
	{
		View.ButtonClickedSignal.AddListener(TutorialDialogButtonTriggeredSignal.Dispatch);
		TutorialHideDialogTriggeredSignal.AddListener(OnHideDialog);
	}

	public override void OnRemove()
	{
		View.ButtonClickedSignal.RemoveListener(TutorialDialogButtonTriggeredSignal.Dispatch);
		TutorialHideDialogTriggeredSignal.RemoveListener(OnHideDialog);
	}

	private void OnHideDialog()
	{
		CloseDialogSignal.Dispatch(new CloseDialogVO(View.DialogName));
	}
}
