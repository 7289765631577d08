/*
 * Holds tracking event id 91 as a compile-time constant.
 */
namespace Elroria.Core.Tracking
{
	public static class MobileLoginTimeConstants
	{
		public const int EVENT_ID = 91;
	}

}
