/// <summary>
/// Quest difficulties; because None is -1, Easy is 0, Medium 1 and Hard 2.
/// </summary>
public enum QuestDifficultyEnum
{
    None = -1,
    Easy,
    Medium,
    Hard
}
