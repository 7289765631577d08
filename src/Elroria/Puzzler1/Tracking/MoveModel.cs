
/*
 * Move event id, and the move kinds numbered 0 to 5 that an event can record.
 */
namespace Elroria.Puzzler1.Tracking
{
	public static class MoveConstants
	{
		public const int EVENT_ID = 119;
	}

	public enum Move_MoveType : int
	{
		userMove = 0,
		creatureMove = 1,
		boosterMove = 2,
		hintMove = 3,
		creatureClick = 4,
		invalidMove = 5
	}
}
