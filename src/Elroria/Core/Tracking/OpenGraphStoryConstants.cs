/*
 * Holds tracking event id 126 as a compile-time constant.
 */
namespace Elroria.Core.Tracking
{
	public static class OpenGraphStoryConstants
	{
		public const int EVENT_ID = 126;
	}

}
