/// <summary>
/// Special tutorial triggers; none is 0 and therefore the default value.
/// </summary>
public enum TutorialSpecialTriggerEnum
{
    none,
    creature_activation_reminder, 
    illegal_moves
}
