using System.Collections.Generic;

/// <summary>
/// Quest cache service.
/// Used to save current displayed slots for every quest difficulty in the quest dialog.
/// </summary>
public interface IQuestCacheService
{
    /// <summary>
    /// Stores the slot shown for the given difficulty; the dictionary below holds at most one slot
    /// per difficulty.
    /// </summary>
    void SaveSlot(QuestDifficultyEnum difficulty, QuestSlotVO questSlotVO);
    /// <summary>
    /// Returns the slots saved so far, keyed by difficulty, so the quest dialog can show them
    /// again.
    /// </summary>
    Dictionary<QuestDifficultyEnum, QuestSlotVO> GetSavedSlots();
}
