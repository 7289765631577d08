/// <summary>
/// An enum to indicate why the LifeUpdate view is shown
/// It's also used to localize the messages for the dialog_sorry_new_life_system_header/dialog_sorry_new_life_system_content keys
/// </summary>
public enum LivesTriggerTypeEnum
{
    /// <summary>
    /// Used when one life was regenerated.
    /// </summary>
    Regenerated,

    /// <summary>
    /// Used when the player had no lives, so he couldn't play.
    /// </summary>
    Out
}
