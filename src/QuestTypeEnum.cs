/// <summary>
/// Quest goal kinds; because None is -1, CollectBerries starts at 0.
/// </summary>
public enum QuestTypeEnum
{
    None = -1,
    CollectBerries,
    FinishLevel,
    CreatePowerPieces,
    BeatHardLevels,
    SucceedOnLastMove,
    SucceedWithCreature,
    OpenInventory,
    FindLittle
}
