/// <summary>
/// One slot of the quest dialog, saved per quest difficulty. Its callers use no member of it.
/// </summary>
public class QuestSlotVO
{
}
