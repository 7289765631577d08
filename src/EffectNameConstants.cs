/// <summary>
/// Holds the string keys that name effects: single piece effects, combos of two power pieces,
/// creature and mini monster effects, boosters, creature reveal and last hurray. Being const, each
/// value is compiled into the code that uses it, so changing one needs that code rebuilt too. Some
/// values do not follow their constant names. For example, BombPieceAndLinePieceComboEffect is
/// "bombLineComboEffect" and ExtraMovesBoosterEffect is "extraMovesEffect". Any text that refers to
/// an effect must therefore match the value, not the name.
/// </summary>
public static class EffectNameConstants
{
    public const string DefaultEffect = "defaultEffect";
    public const string MergePiecesEffect = "mergePiecesEffect";
    public const string RemoveColumnEffect = "removeColumnEffect";
    public const string RemoveRowEffect = "removeRowEffect";
    public const string BombEffect = "bombEffect";
    public const string ColorRemovalPieceEffect = "colorRemovalPieceEffect";
    public const string ColorChangePieceEffect = "colorChangePieceEffect";
    public const string TargetingPieceEffect = "targetingPieceEffect";
    public const string DefaultComboEffect = "defaultComboEffect";
    public const string ColorRemovalComboEffect = "colorRemovalComboEffect";
    public const string ColorChangeComboEffect = "colorChangeComboEffect";
    public const string LinePieceAndColorRemovalPieceComboEffect = "linePieceAndColorRemovalPieceComboEffect";
    public const string LinePieceAndColorChangePieceComboEffect = "linePieceAndColorChangeComboEffect";
    public const string LinePieceAndLinePieceComboEffect = "linePieceAndLinePieceComboEffect";
    public const string ColorRemovalPieceAndColorRemovalPieceComboEffect = "colorRemovalPieceAndColorRemovalPieceComboEffect";
    public const string ColorChangePieceAndColorChangePieceComboEffect = "colorChangePieceAndColorChangePieceComboEffect";
    public const string ColorChangePieceAndColorRemovalPieceComboEffect = "colorChangePieceAndColorRemovalPieceComboEffect";
    public const string TargetingPieceAndTargetingPieceComboEffect = "targetingPieceAndTargetingPieceComboEffect";
    public const string BombPieceAndLinePieceComboEffect = "bombLineComboEffect";
    public const string TargetingPieceAndHorizontalLinePieceComboEffect = "targetingPieceAndHorizontalLinePieceEffect";
    public const string TargetingPieceAndVerticalLinePieceComboEffect = "targetingPieceAndVerticalLinePieceComboEffect";
    public const string BombPieceAndBombPieceComboEffect = "bombPieceAndBombPieceComboEffect";
    public const string BombPieceAndColorRemovalPieceComboEffect = "bombPieceAndColorRemovalPieceComboEffect";
    public const string TargetingPieceAndBombPieceComboEffect = "targetingPieceAndBombPieceComboEffect";
    public const string BombPieceAndColorChangePieceComboEffect = "bombPieceAndColorChangePieceComboEffect";
    public const string TargetingPieceAndColorChangePieceComboEffect = "targetingPieceAndColorChangePieceComboEffect";
    public const string TargetingPieceAndColorRemovalPieceComboEffect = "targetingPieceAndColorRemovalPieceComboEffect";

    public const string DefaultCreatureEffect = "defaultCreatureEffect";

    public const string MiniMonsterEffect = "miniMonsterEffect";

    public const string HammerBoosterEffect = "hammerBoosterEffect";
    public const string ColorEaterBoosterEffect = "colorEaterBoosterEffect";
    public const string CrossBoosterEffect = "crossBoosterEffect";
    public const string ExtraMovesBoosterEffect = "extraMovesEffect";
    public const string CreatureRevealEffect = "creatureRevealEffect";
    public const string LastHurrayEffect = "lastHurrayEffect";
}
