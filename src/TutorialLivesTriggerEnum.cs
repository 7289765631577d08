/// <summary>
/// Lives events that can trigger a tutorial; None comes last, so it is 2, not the default.
/// </summary>
public enum TutorialLivesTriggerEnum
{
    Regenerated,
    Out,
    None
}
