/*
 * Command codes: START_LEVEL is 100, the rest count up to DAILY_BONUS_SPIN at 109, and
 * ECHO_RESPONSE is 500.
 */
namespace Pz.Protobuf.Raw.Client.Puzzlergame.Gamecommands
{
	public enum GameCommands
	{
		START_LEVEL = 100,
		FINISH_LEVEL,
		SYNC_GAME_DATA,
		BUY_LIVES,
		UPGRADE_CREATURE,
		BUY_BUNDLE,
		BUY_BOOSTER,
		USE_BOOSTER,
		SEND_BERRIES,
		DAILY_BONUS_SPIN,
		ECHO_RESPONSE = 500
	}
}
