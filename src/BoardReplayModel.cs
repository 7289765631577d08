/// <summary>
/// The board's replays: the file the auto-test bot's runs are written to.
/// </summary>
public class BoardReplayModel
{
	public const string BotReplayFileName = "bot_replay";
}
