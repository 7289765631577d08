using System;

/// <summary>
/// How a registered request is sent: the IServerRequestMessage that builds it, its timeout in seconds (0 never
/// expires), the IFailResponse run when it expires, its lock, and whether it is cached while offline.
/// </summary>
public class RequestMessageConditionsVO
{
    public Type CommandType { get; private set; }

    public Type ResponseCommand { get; set; }

    public int Timeout { get; set; }

    public ERequestMessageLockType LockBehaviourType { get; set; }

    public bool Offline { get; set; }

    public RequestMessageConditionsVO WithCommandType(Type commandType)
    {
        CommandType = commandType;
        return this;
    }
}
