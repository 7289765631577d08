/*
 * Holds tracking event id 98 as a compile-time constant.
 */
namespace Elroria.Core.Tracking
{
	public static class FacebookConnectionConstants
	{
		public const int EVENT_ID = 98;
	}

}
