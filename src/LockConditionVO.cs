/// <summary>
/// A lock held for a pending request: its timeout in seconds and how it is released.
/// </summary>
public class LockConditionVO
{
    public LockConditionVO(int timeout, ERequestMessageLockType lockType)
    {
        Timeout = timeout;
        LockType = lockType;
    }

    public int Timeout { get; private set; }

    public ERequestMessageLockType LockType { get; private set; }
}
