/// <summary>
/// Level map node state: current, cleared, locked, or reveal variants.
/// </summary>
public enum LevelMapLevelStatusEnum
{
	Current,

	CurrentCleared,

	Cleared,

	Locked,

    Reveal,

    RevealLocked
}
