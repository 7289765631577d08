using System.Collections.Generic;

/// <summary>
/// The locks held for pending requests, by command id.
/// </summary>
public class LockSystemModel
{
    private readonly Dictionary<int, LockConditionVO> _locks = new Dictionary<int, LockConditionVO>();

    public void Add(int commandId, LockConditionVO lockCondition)
    {
        _locks[commandId] = lockCondition;
    }

    public void ResetAllLocks()
    {
        _locks.Clear();
    }
}
