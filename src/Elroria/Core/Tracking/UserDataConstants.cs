/*
 * Holds tracking event id 99 as a compile-time constant.
 */
namespace Elroria.Core.Tracking
{
	public static class UserDataConstants
	{
		public const int EVENT_ID = 99;
	}

}
