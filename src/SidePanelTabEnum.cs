/// <summary>
/// Side panel tabs; None is 0 and the default value.
/// </summary>
public enum SidePanelTabEnum
{
    None,
    Quests,
    Messages,
    Settings
}
