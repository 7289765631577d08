/// <summary>
/// Lock behaviour choice: apply the game lock or ignore it.
/// </summary>
public enum EGameLockBehaviourType
{
	Lock,
	IgnoreLock
}
