using Com.ElroRia.CasualUI;
using strange.extensions.mediation.impl;
using UnityEngine;

/// <summary>
/// Mediator bound to the permission dialog view: its close button closes the dialog. The ask step has no body
/// (asking for permissions is Android's).
/// </summary>
public class AndroidReadWritePermissionDialogMediator : Mediator
{
	[Inject]
	public IAndroidReadWritePermissionDialog View { get; set; }

	[Inject]
	public CloseDialogSignal CloseDialogSignal { get; set; }

	public override void OnRegister()
	{
		View.UICloseDialogSignal.AddListener(OnCloseDialog);
	}

	private void AskPermissions()
	{
	}

	public override void OnRemove()
	{
		View.UICloseDialogSignal.RemoveListener(OnCloseDialog);
	}

	private void OnCloseDialog()
	{
		CloseDialogSignal.Dispatch(new CloseDialogVO(UIDialogEnum.AndroidReadWritePermissionDialog.ToString()));
	}
}
