/// <summary>
/// Identifiers for stored preferences, from session count to quest unlocking.
/// </summary>
public enum PreferenceKey
{
    SessionCount,
    RewardColorRemovalPreLevelBoosters,
    RewardAdditionalMovesPreLevelBoosters,
    RewardBombsPreLevelBoosters,
    RecommendBoosterDialogOpenedCountPrefix,
    unlockQuests
}
