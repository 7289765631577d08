/*
 * Holds tracking event id 41 as a compile-time constant.
 */
namespace Elroria.Core.Tracking
{
	public static class WorldAssignmentConstants
	{
		public const int EVENT_ID = 41;
	}

}
