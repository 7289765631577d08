using System.Collections.Generic;

/// <summary>
/// One step of a tutorial part: the dialog it shows, what completes it, and the cutouts of its overlay (an overlay shows
/// with any).
/// </summary>
public class TutorialStepVO
{
	public TutorialDialogVO Dialog { get; set; }
	public TutorialStepCompleteTriggerEnum CompleteType { get; set; }
	public List<TutorialCutoutVO> Cutouts { get; set; } = new List<TutorialCutoutVO>();

	public bool HasOverlay()
	{
		return Cutouts != null && Cutouts.Count > 0;
	}
}
