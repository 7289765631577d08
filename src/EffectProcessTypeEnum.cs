/// <summary>
/// Kinds of effect processing, from common, line, color, targeting and bomb effects through
/// creature abilities, boosters and last hurray steps. Values count up from zero in declaration
/// order, so inserting one shifts every later value.
/// </summary>
public enum EffectProcessTypeEnum
{
    Common,
    LineRemoval,
    ColorRemoval,
    ColorChange,
    Targeting,
    Bomb,
    PieceSelection,
    PieceRemoval,
    Creature,
    CreatureTargetingAbility,
    CreatureDestructionAbility,
    CreatureVisualEffect,
    CreatureManualTargetingActivation,
    MiniMonster,
    BoosterHammer,
    BoosterCross,
    BoosterColorEater,
    BoosterExtraMoves,
    BoosterTargetSelection,
    BoosterTargetRemove,
    LastHurrayPowerPieceConversion,
    LastHurrayPowerPieceRemoval,
    LastHurrayCreatureActivation,
    LastHurray,
    Bounce,
    AvatarChange,
    CreatureRevealProcess
}
