/// <summary>
/// Constants used by the socket connection to the game server.
/// </summary>
public static class SocketServiceConstants
{
    /// <summary>
    /// The connect timeout is 3 seconds.
    /// </summary>
    public const int DefaultConnectTimeoutMillisecond = 3000;
    /// <summary>
    /// Each frame starts with a 4-byte length followed by a 4-byte command id.
    /// </summary>
    public const int MessageLengthSize = 4;
    public const int CmdIdSize = 4;
    /// <summary>
    /// Command ids below FirstCoreCommand or equal to ZoneSelectCommand are set apart.
    /// </summary>
    public const int ZoneSelectCommand = 1000;
    public const int FirstCoreCommand = 99;
    /// <summary>
    /// A 64 KiB receive buffer.
    /// </summary>
    public const int BufferSize = 65536;
    public const int PollIntervallMilliseconds = 500;
    /// <summary>
    /// Gives up after 3 attempts, with polling every 500 ms.
    /// </summary>
    public const int MaxConnectionTries = 3;
}
