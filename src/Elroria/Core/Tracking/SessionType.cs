/*
 * Session kinds: UNKNOWN at zero, then first session, first session after update, and regular
 * session.
 */
namespace Elroria.Core.Tracking
{
	public enum SessionType
	{
		UNKNOWN = 0,
		FIRST_SESSION = 1,
		FIRST_SESSION_AFTER_UPDATE = 2,
		REGULAR_SESSION = 3
	}
}
