/// <summary>
/// All possible moves dependent on trigger version
/// </summary>

public enum MoveTypeEnum
{
    /// <summary>
    /// Passed to move calculators as moveType.
    /// </summary>
    LegalSwitch,

    IllegalSwitch,

    CreatureActivation,

    IllegalCreatureActivation,

    BoosterActivation,

    LastHurray,

    ForceCascading,

    CreatureStartTargeting
};
