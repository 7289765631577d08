/// <summary>
/// How a request locks the game while it waits for its response.
/// </summary>
public enum ERequestMessageLockType
{
    None,
    ReleaseOnResponse
}
