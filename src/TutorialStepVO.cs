using System.Collections.Generic;

/// <summary>
/// A step of a tutorial: what completes it, and the cutouts of its overlay (an overlay shows with any).
/// </summary>
public class TutorialStepVO
{
	public TutorialStepCompleteTriggerEnum CompleteType { get; set; }
	public List<TutorialCutoutVO> Cutouts { get; set; }

	public bool HasOverlay()
	{
		return Cutouts != null && Cutouts.Count > 0;
	}
}
