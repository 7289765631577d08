using Com.ElroRia.CasualUI;

/// <summary>
/// Properties of a tutorial step's dialog: the key of its text, the animation it plays (null for none), whether it
/// has a button, and whether it hides the blocker that covers the board around the step's cutout.
/// </summary>
public class TutorialDialogVO : IUIPropertiesVO
{
    public string Text { get; set; }
    public string AnimationId { get; set; }
    public bool ShowButton { get; set; }
    public bool HideBlocker { get; set; }

    public string OpenSound { get; set; }
    public string CloseSound { get; set; }
}
