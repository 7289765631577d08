/*
 * Holds tracking event id 30; as a const it is inlined into callers.
 */
namespace Elroria.Core.Tracking
{
	public static class ClientLoadConstants
	{
		public const int EVENT_ID = 30;
	}

}
