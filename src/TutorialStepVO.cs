using System.Collections.Generic;

/// <summary>
/// One step of a tutorial part: the dialog it shows and the cutouts that leave parts of the board uncovered.
/// </summary>
public class TutorialStepVO
{
    public TutorialDialogVO Dialog;
    public List<TutorialCutoutVO> Cutouts = new List<TutorialCutoutVO>();
}
