/// <summary>
/// The names of the level map's objects in the scene, which a tester or the bot finds them by.
/// </summary>
public static class LevelMapEntityNameUtil
{
	public static string GetBackgroundPieceEntityName(LevelMapBgPieceVO piece)
	{
		return "LevelMapBackground_" + piece.Index;
	}

	public static string GetLevelEntityName(LevelMapLevelBalancingVO level)
	{
		return "LevelMapLevel_" + level.LevelOrdinal;
	}

	public static string GetFriendGateEntityName(BalancingFriendGateVO friendGate)
	{
		return "LevelMapFriendGate_" + friendGate.OrdinalId;
	}
}
