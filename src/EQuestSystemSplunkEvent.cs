/// <summary>
/// Quest system event kinds: updated, progress and reward claimed, valued 0 to 2.
/// </summary>
public enum EQuestSystemSplunkEvent
{
	QuestsUpdated,
	QuestProgress,
	QuestRewardClaimed
}
