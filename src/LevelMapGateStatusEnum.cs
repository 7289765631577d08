/// <summary>
/// Level map gate state: unlocked, locked but reached, or locked and out of reach.
/// </summary>
public enum LevelMapGateStatusEnum
{
    Unlocked,

    LockedReached,

    LockedOutOfReachNext,

    LockedOutOfReachFar
}
