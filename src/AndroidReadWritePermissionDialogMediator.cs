using strange.extensions.mediation.impl;
using UnityEngine;

/// <summary>
/// Mediator bound to the permission dialog view; its register, remove and ask steps have no body,
/// so no signal is listened to here.
/// </summary>
public class AndroidReadWritePermissionDialogMediator : Mediator
{
	[Inject]
	public IAndroidReadWritePermissionDialog View { get; set; }

	public override void OnRegister()
	{
	}

	private void AskPermissions()
	{
	}

	public override void OnRemove()
	{
	}
}
