/// <summary>
/// The game's fixed values. The host points the game at a server of its own choosing (EnvironmentConstants).
/// </summary>
public static class PuzzlerGameConstants
{
    public const string LIVE_SERVER_LOADBALANCER = "game.studio.example";
    public const int SERVER_PORT = 9000;
    public const int MAX_LIVES = 5;

    /// <summary>
    /// Seconds until one life comes back: half an hour on the live servers, a minute elsewhere.
    /// </summary>
    public static int getLifeRegenerationSeconds(bool live)
    {
        return live ? 30 * 60 : 60;
    }
}
