/*
 * Tracking event id 119, plus move kinds from userMove at 0 to invalidMove at 5.
 */
namespace Elroria.Tracking.Game
{
	public static class EventMoveConstants
	{
		public const int EVENT_ID = 119;
	}

	public enum EventMove_MoveType
	{
		userMove = 0,
		creatureMove = 1,
		boosterMove = 2,
		hintMove = 3,
		creatureClick = 4,
		invalidMove = 5
	}
}
