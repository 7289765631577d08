/// <summary>
/// Version check event codes, numbered consecutively from 5001 to 5005.
/// </summary>
public enum EVersionCheckEvent
{
	OUTDATED = 5001,
	UPDATE_MANDATORY,
	SERVER_OUTDATED,
	GAME_UPDATED,
	GENERAL_ERROR
}
