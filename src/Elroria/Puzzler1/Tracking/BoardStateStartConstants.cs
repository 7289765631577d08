
/*
 * Event id for this board state event; it shares 120 with the other BoardState constants.
 */
namespace Elroria.Puzzler1.Tracking
{
	public static class BoardStateStartConstants
	{
		public const int EVENT_ID = 120;
	}
}
