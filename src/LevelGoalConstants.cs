/// <summary>
/// The goal types of levels.
/// </summary>
public static class LevelGoalConstants
{
	/// <summary>
	/// Goals made of collection objectives.
	/// </summary>
	public static bool IsCollectionGoal(string goalType)
	{
		return goalType == "collectPieces" || goalType == "collect" || goalType == "collectStackedMiniMonsters"
			|| goalType == "findMiniMonsters" || goalType == "reveal";
	}
}
