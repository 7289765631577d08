/*
 * Opens a modal tutorial dialog for the injected step: chooses the dialog type, decides from the
 * cutout count whether to hide the blocker, then dispatches the request.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.command.impl;
using strange.extensions.command.api;
using Com.ElroRia.CasualUI;

public class TutorialShowDialogCommand : Command
{
	
	[Inject]
	public OpenDialogSignal OpenDialogSignal {
		get;
		set;
	}
		
	[Inject]
	public TutorialStepVO TutorialStepVO {
		get;
		set;
	}

	public override void Execute()
	{
		const bool isModal = true;
		
		string dialogType = GetDialogType();
		
		// True for zero or two-plus cutouts; exactly one cutout leaves it false.
		TutorialStepVO.Dialog.HideBlocker = (TutorialStepVO.Cutouts.Count > 1 || TutorialStepVO.Cutouts.Count == 0);
		
		OpenDialogSignal.Dispatch(new OpenDialogVO(dialogType, TutorialStepVO.Dialog, isModal));
	}

	private string GetDialogType()
	{
		string type;
		// An animation id outranks ShowButton; text-only is the fallback.
		if (TutorialStepVO.Dialog.AnimationId != null)
		{
			type = UIDialogConstants.TUTORIAL_WITH_ANIM;
		}
		else if (TutorialStepVO.Dialog.ShowButton)
		{
			type = UIDialogConstants.TUTORIAL_WITH_BTN;
		}
		else
		{
			type = UIDialogConstants.TUTORIAL_WITH_TEXT;
		}
		return type;
	}
}
