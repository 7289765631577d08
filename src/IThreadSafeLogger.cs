/// <summary>
/// Description of IThreadSafeLogger.
/// To result in useful logs subclass this and 
/// provide an implementation for the Log method.
/// Log(string message) is guaranteed to be called only from one thread at a time.
/// </summary>
public interface IThreadSafeLogger
{
    /// <summary>
    /// Implementations may assume no two threads call Log at the same time.
    /// </summary>
    void Log(string message);
}
