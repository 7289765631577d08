/// <summary>
/// Kinds of friend event: beaten, passed or first.
/// </summary>
public enum FriendEventType
    {
        Beaten,
        Passed,
        First
    }
